/*
 * Icon-question grid challenge showing the question image, remember punishment 1.
 */
namespace UI.Modules;

class AudioSpellingChallengeCard : GridBasedChallengeCard<QuestionIcon>
{
    protected override bool ShowQuestionImage => true;

    protected override int RememberCountPunishment => 1;
}
