/*
 * Challenge whose expected answer for a word is its primary meaning, given as a completed task.
 */
using System.Threading.Tasks;

namespace Domain;

internal class PickDefinitionChallengeCard : ChallengeCard
{
    public PickDefinitionChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    protected override Task<string> GetAnswer(Word word) => Task.FromResult(word.PrimaryMeaning);
}
