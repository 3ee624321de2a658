/*
 * Picks up to upTo distractor words for an answer from the user's active learnings of the same
 * word type. Candidates come from three pools: words exposed today, words ever learnt, and all
 * words. Every drawn word is removed from all three pools whether or not it is accepted, so the
 * pools never yield the same word twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain
{
    internal class WrongAnswers
    {
        struct wordRefs
        {
            public List<Word> priority1;
            public List<Word> priority2;
            public List<Word> priority3;
        }

        public static Word[] For(Word answer, Func<Word, bool> predicate, int upTo = 3)
        {
            // The answer's own learning is taken out of the pool before generation.
            return Generate(answer, ActiveLearningsPool(answer.Type).Except(answer.Learning()).ToArray(), predicate, upTo);
        }

        public static Word[] For(Word answer, int amount = 3) => For(answer, x => true, amount);

        static Learning[] ActiveLearningsPool(WordType type) => UserSession.Current.Learnings.Active(type);

        /// <summary>
        /// The loop ends only when upTo words have been accepted. Once the chosen pool has 3 or
        /// fewer words, candidates come from Words instead.
        /// </summary>
        static Word[] Generate(Word answer, Learning[] pool, Func<Word, bool> predicate, int upTo = 3)
        {
            var word = new wordRefs
            {
                priority1 = pool.Where(c => c.ExposedToday()).Select(x => x.Word).ToList(),
                priority2 = pool.Where(c => c.EverLearnt()).Select(x => x.Word).ToList(),
                priority3 = pool.Select(x => x.Word).ToList()
            };

            var answers = new List<Word>();
            var isFirstPeriodOfIteration = false;
            var isSecondPeriodOfIteration = false;

            while (answers.Count < upTo)
            {
                List<Word> selectedSource;
                // Today's pool is used for at most one draw, and only when it holds more than 3
                // words. The ever-learnt pool likewise serves at most one draw when it holds more
                // than 10. Later draws use the full pool. With 5 exposed and 12 learnt words and
                // upTo 3, the draws come from today, ever-learnt, then all.
                if (word.priority1.Count > 3 && !isFirstPeriodOfIteration)
                {
                    selectedSource = word.priority1;
                    isFirstPeriodOfIteration = true;
                }
                else if (word.priority2.Count > 10 && !isSecondPeriodOfIteration)
                {
                    selectedSource = word.priority2;
                    isSecondPeriodOfIteration = true;
                }
                else
                {
                    selectedSource = word.priority3;
                }

                // A pool of 3 or fewer words is skipped in favour of a random pick from Words.
                var candidate = selectedSource.Count > 3 ? selectedSource.PickRandom() : Words.PickRandom();
                try
                {

                    if (candidate == answer)
                        continue;

                    if (candidate.IsDirtyOrAdult())
                        continue;

                    // ensure parts of the grammars are not vulgar
                    if (WordHelper.ExtractWords(candidate.PrimaryMeaning, lowerFirst: true, strict: false).Select(Words.ByAnyForm).ExceptNull().Any(v => v.IsDirtyOrAdult()))
                        continue;

                    if (!predicate(candidate))
                        continue;

                    // The type check comes after the content checks, so a candidate of the wrong
                    // type is still rejected.
                    var type = answer.Type;

                    if (candidate.Type != type)
                        continue;

                    answers.Add(candidate);
                }
                finally
                {
                    // Runs on continue as well, so rejected candidates also leave every pool.
                    RemoveAllReferences(candidate, ref word);
                }
            }

            return answers.ToArray();
        }


        /// <summary>
        /// Removes the first occurrence from each pool. A list that lacks the word is left
        /// unchanged.
        /// </summary>
        static void RemoveAllReferences(Word word, ref wordRefs c)
        {
            c.priority1.Remove(word);
            c.priority2.Remove(word);
            c.priority3.Remove(word);
        }
    }
}
