/*
 * Builds game questions from the user's words in priority order: ever-learnt active items first,
 * then the other active learnings, then unknown words, then the ideal rank range, then every word.
 * GetOrderedWords is a lazy iterator, so Take in GetQuestions stops pulling once enough distinct
 * usable words are found, and later sources are read only when earlier ones fall short.
 */
using System.Collections.Generic;
using System.Linq;
using Zebble;

namespace Domain
{
    public class GameQuestionDatabase
    {
        /// <summary>
        /// Subclasses override this to exclude words; the base accepts every word.
        /// </summary>
        protected virtual bool IsUsable(Word word) => true;

        public GameQuestion[] GetQuestions(int quantity)
        {
            return GetOrderedWords()
                .Distinct()
                .Where(IsUsable)
                .Take(quantity)
                .ToArray()
                .Select(word => new GameQuestion(word))
                .ToArray();
        }

        static IEnumerable<Word> GetOrderedWords()
        {
            var learningPool = User.Current.Learnings.Active();

            var activelyLearning = learningPool
                .Where(c => c.IsEverLearnt())
                .Randomize()
                .ToArray();

            foreach (var item in activelyLearning)
                yield return item.Word;

            foreach (var item in learningPool.Except(activelyLearning).Randomize())
                yield return item.Word;

            foreach (var word in User.Current.Unknown.Words())
                yield return word;

            // The range task is not awaited: its words are used only if it has already finished,
            // otherwise this source is skipped.
            var available = Words.InRange(WordRangeKnowledge.Ideal.RangeFrom, WordRangeKnowledge.Ideal.RangeTo);

            if (available.IsCompleted)
                foreach (var word in available.GetAlreadyCompletedResult())
                    yield return word;

            foreach (var word in Words.All)
                yield return word;
        }
    }
}
