/*
 * An example-sentence grid card that uses the challenge's ImageUrl, allows no video and has a
 * remember-count punishment of 2.
 */
namespace UI.Modules;

class ExampleBlankWordChallengeCard : GridBasedChallengeCard<WordExample>
{
    protected override bool ShowQuestionImage => true;
    protected override bool AllowsVideo => false;

    protected override string OverrideImageUrl()
        => (Info as Domain.PickWordFromExampleChallengeCard).ImageUrl;

    protected override int RememberCountPunishment => 2;
}
