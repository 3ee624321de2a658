/*
 * Base for multiple-choice challenge cards. A subclass supplies the answer text for any word. The
 * card builds one correct choice for its own word, adds wrong choices taken from other words,
 * shuffles them and caches the result. The index helpers then read a choice's value or
 * correctness, falling back to empty text, false or 0 when no choices could be built.
 */
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    internal abstract class ChallengeCard : Card
    {
        public ChallengeType Type;
        private Choice[] Choices;

        public Word Word => Learning.Word;

        protected ChallengeCard(Learning learning, ChallengeType type) : base(learning) { Type = type; }

        protected abstract Task<string> GetAnswer(Word word);

        protected virtual int Options => 4;

        public virtual Task<string> Question() => Task.FromResult(Word.GetQuestion(Type));

        public override string Nature => Type.ToString();

        public override string ToString() => Type + ": " + Word;

        public async Task<Choice[]> GetChoices()
        {
            // Only a non-null result is cached, so a null from generation is retried on the next
            // call.
            return Choices ??= await GenerateChoices().ConfigureAwait(false);
        }

        protected virtual async Task<Choice[]> GenerateChoices()
        {
            var correctAnswer = await GetAnswer(Word); 
            // Without an answer for the card's own word no question can be asked, so null is
            // returned.
            if (correctAnswer.IsEmpty()) return null;

            // Asks WrongAnswers for Options - 1 other words (3 by default) that have answers of
            // their own, then fetches each one's answer.
            var options = (await WrongAnswers.For(Word, async x => (await GetAnswer(x)).HasValue(), Options - 1)
                .Select(async x =>
                {
                    var answer = await GetAnswer(x);
                    return new Choice(x, answer);
                })).ToArray();

            // Too few wrong answers, such as 2 of 3, gives null rather than a short list.
            if (options.Length < Options - 1) return null;

            return options.Concat(new Choice(Word, correctAnswer, true)).Randomize().ToArray();
        }

        public async Task<string> ChoiceOf(int index) => (await ChoiceAt(index))?.Value ?? "";
        public async Task<bool> CorrectnessOf(int index) => (await ChoiceAt(index))?.IsCorrect ?? false;

        async Task<Choice> ChoiceAt(int index) => (await GetChoices())?.ElementAtOrDefault(index);

        /// <summary>
        /// Returns 0 when there are no choices, the same value as the first index.
        /// </summary>
        public async Task<int> CorrectIndex() => (await GetChoices())?.IndexOf(x => x.IsCorrect) ?? 0;

        public class Choice
        {
            public readonly Word Word;
            public readonly string Value;
            public readonly bool IsCorrect;

            public Choice(string value) { Value = value; }

            public Choice(Word word, string value, bool correct = false) : this(value)
            {
                Word = word;
                IsCorrect = correct;
            }

            public override string ToString() => Value;
        }
    }
}
