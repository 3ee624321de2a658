/*
 * Grid challenge with an icon question and image choices, remember punishment 2.
 */
namespace UI.Modules;

class AudioDefinitionChallengeCard : GridBasedChallengeCard<QuestionIcon, ChoiceWithImage>
{
    protected override int RememberCountPunishment => 2;
}
