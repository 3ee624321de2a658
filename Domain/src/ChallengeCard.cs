/*
 * Base for challenge cards with multiple choices. A subclass supplies GetAnswer, and
 * GenerateChoices pairs the correct answer with Options − 1 answers taken from other words.
 * GetChoices caches that array, and the index-based accessors read from the cache.
 */
using System.Threading.Tasks;
using System.Linq;
using System;
using Olive;

namespace Domain
{
    public abstract class ChallengeCard : Card
    {
        public ChallengeType Type;
        /// <summary>
        /// Filled by GetChoices; a null from GenerateChoices leaves it null, so the next call
        /// generates again.
        /// </summary>
        Choice[] Choices;

        public abstract string GetAnswer(Word word);
        protected virtual int Options => 4;

        protected ChallengeCard(Learning learning, ChallengeType type) : base(learning) => Type = type;

        public virtual Task<string> Question() => Task.FromResult(Word.GetQuestion(Type));

        public override string Nature => Type.ToString();

        public override string ToString() => Type + ": " + Word;

        public virtual async Task<Choice[]> GenerateChoices()
        {
            var answer = GetAnswer(Word);
            // With no answer for this word there are no choices, and callers get null.
            if (answer.IsEmpty()) return null;
            // Only words that have an answer of their own are accepted as wrong options.
            var others = WrongAnswers.For(Word, x => GetAnswer(x).HasValue(), Options - 1).Select(x => new Choice(x, GetAnswer(x))).ToArray();
            // With the default of 4 options, fewer than 3 wrong answers means no choices at all.
            if (others.Length < Options - 1) return null;
            // Sorting by length stops the correct answer from sitting at a fixed position; values
            // of lengths 5, 12, 3 and 8 appear as 3, 5, 8, 12.
            return others.Concat(new Choice(Word, answer, correct: true)).OrderBy(x => x.Value.Length).ToArray();
        }

        public string GetAnswer() => GetAnswer(Word);
        public Word Word => Learning.Word;

        public async Task<Choice[]> GetChoices() => Choices ??= await GenerateChoices().ConfigureAwait(false);

        /// <summary>
        /// When there are no choices or the index is out of range, this returns "" and
        /// CorrectnessOf returns false.
        /// </summary>
        public async Task<string> ChoiceOf(int index) => (await ChoiceAt(index))?.Value ?? "";
        public async Task<bool> CorrectnessOf(int index) => (await ChoiceAt(index))?.IsCorrect ?? false;

        async Task<Choice?> ChoiceAt(int index) => (await GetChoices())?.ElementAtOrDefault(index);
        /// <summary>
        /// Gives 0 when no choices exist.
        /// </summary>
        public async Task<int> CorrectIndex() => (await GetChoices())?.IndexOf(x => x.IsCorrect) ?? 0;

        /// <summary>
        /// A Choice made without a Word is a plain label, such as a button text.
        /// </summary>
        public class Choice
        {
            public readonly Word? Word;

            public readonly string Value;
            public readonly bool IsCorrect;

            /// <summary>
            /// Used for labels; Word stays null and IsCorrect stays false.
            /// </summary>
            public Choice(string value) => Value = value;

            public Choice(Word word, string value, bool correct = false) : this(value)
            {
                Word = word;
                IsCorrect = correct;
            }

            public override string ToString() => Value;
        }
    }
}
