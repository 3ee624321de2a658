/*
 * A word-question card with image choices and a centered question word.
 */
namespace UI.Modules;

using Zebble;

class GivenWordPickDefinitionChallengeCard : GridBasedChallengeCard<WordText, ChoiceWithImage>
{
    protected override WordText CreateQuestion() => base.CreateQuestion().Center();
}
