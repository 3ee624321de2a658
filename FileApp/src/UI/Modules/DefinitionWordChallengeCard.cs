/*
 * A grid card whose question is a padded, centered definition shown with its image.
 */
namespace UI.Modules;

using Zebble;

class DefinitionWordChallengeCard : GridBasedChallengeCard<DefinitionText>
{
    protected override bool ShowQuestionImage => true;

    protected override DefinitionText CreateQuestion() => base.CreateQuestion().Padding(20).TextAlignment(Alignment.Center);
}
