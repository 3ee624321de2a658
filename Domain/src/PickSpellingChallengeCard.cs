/*
 * Spelling challenge whose options are the word's stored misspellings plus the correct spelling,
 * shuffled.
 */
using Olive;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    class PickSpellingChallengeCard : ChallengeCard
    {
        public PickSpellingChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

        /// <summary>
        /// With a null answer, the base GenerateChoices would return null, so the override below
        /// builds the options.
        /// </summary>
        public override string? GetAnswer(Word word) => null;

        /// <summary>
        /// Needs at least 3 pipe-separated misspellings, none longer than the word by more than 2
        /// characters; for "cat", 5 characters is the limit.
        /// </summary>
        public static bool IsAvailable(string word, string misspellings)
        {
            if (misspellings.IsEmpty()) return false;
            var parts = misspellings.Split("|");
            if (parts.Length < 3) return false;
            if (parts.Any(x => x.Length > word.Length + 2)) return false; // to many extra spacial characters are added
            return true;
        }

        public override async Task<Choice[]?> GenerateChoices()
        {
            var misspellings = await Word.Content().Get(x => x.Misspellings);
            if (misspellings.IsEmpty()) return default;
            // Misspellings become label choices with no Word attached.
            var wrongs = misspellings.Split('|').Select(x => new Choice(Domain.Word.EnsureCasing(x)));
            var correctness = new Choice(Word, Word.ToString(), correct: true);
            return wrongs.Concat(correctness).Randomize().ToArray();
        }
    }
}
