/*
 * Spelling challenge: the word's stored misspellings, a '|'-separated list, each become a
 * case-adjusted wrong choice, and the word's own text is the correct one. All of them are shuffled
 * together, and with no misspellings no choices are produced.
 */
using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Domain;

internal class PickSpellingChallengeCard : ChallengeCard
{
    public PickSpellingChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    protected override Task<string> GetAnswer(Word word) => throw new InvalidOperationException();

    protected override async Task<Choice[]> GenerateChoices()
    {
        var misspellings = await Word.Content().Get(x => x.Misspellings);
        if (misspellings.IsEmpty()) return null;

        // For example, "recieve|receeve" yields two wrong choices.
        var wrongAnswers = misspellings.Split('|').Select(x => new Choice(Domain.Word.EnsureCasing(x)));

        var correctAnswer = new Choice(Word, Word.ToString(), correct: true);

        return wrongAnswers.Concat(correctAnswer).Randomize().ToArray();
    }
}
