/*
 * Challenge whose expected answer is the word's string form, made by appending an empty string.
 */
using System.Threading.Tasks;

namespace Domain;

internal class PickWordChallengeCard : ChallengeCard
{
    public PickWordChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    protected override Task<string> GetAnswer(Word word) => Task.FromResult(word + "");
}
