/*
 * Reuses the example-blank card; its ShowQuestionImage override keeps the inherited value, true.
 */
namespace UI.Modules;

class GivenSynonymPickWordChallengeCard : ExampleBlankWordChallengeCard
{
    protected override bool ShowQuestionImage => true;
}
