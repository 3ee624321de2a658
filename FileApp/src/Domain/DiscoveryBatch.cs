/*
 * Holds one batch of words drawn from a WordRangeKnowledge, which the user marks as known or to
 * learn. Load fills Words once, after the shared word initialization, and GetWords can swap the
 * batch's tail for word ids queued through OnNextUse; those ids are used by that single load. The
 * counters, lookups and completion checks read each word's Status, and most of them need Load to
 * have run, because Words stays null until then. Next starts a fresh, unloaded batch over the same
 * range.
 */
using System;
using Olive;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class DiscoveryBatch
    {
        /// <summary>
        /// Shared by every instance; OnNextUse sets it and GetWords resets it to empty.
        /// </summary>
        static int[] PreSelectedWordIds = new int[0];
        public static DiscoveryBatch Current;

        public Word[] Words { get; private set; }
        public bool IsWordsListDiscovery;
        WordRangeKnowledge Range;

        public DiscoveryBatch(WordRangeKnowledge range)
        {
            Range = range;
        }

        /// <summary>
        /// The ids are used by the next batch that loads its words, then cleared.
        /// </summary>
        internal static void OnNextUse(int[] wordIds) => PreSelectedWordIds = wordIds;

        public DiscoveryBatch Next() => new DiscoveryBatch(Range);

        public bool IsUntouched() => Words.All(a => a.Status == null);

        public int Length() => Words?.Length ?? 0;

        public int ToLearn => Words.Count(c => c.Status == UserWordChoice.ToLearn);

        public int CertainWords => Words.Count(a => a.Status == UserWordChoice.Knew);

        public Word GetFirstWordToLearn() => GetWordToLearn();

        public Word GetWordToLearn(Word after = null)
        {
            var words = Words.Where(c => c.Status == UserWordChoice.ToLearn).OrderBy(v => v.Rank).ToArray();

            if (after == null)
                return words.FirstOrDefault();

            // Example: to-learn ranks [3,7,9] with after at rank 7 leaves [7,9], and dropping the
            // first gives 9. If after is not among them, nothing remains and the result is null.
            words = words.SkipWhile(v => v != after).ToArray();
            if (words.None()) return null;
            return words.ExceptFirst().FirstOrDefault();
        }

        public virtual string GetTitle() => Range.ShortTitle();

        public bool IsCompleted() => Words.All(x => x.Status != null);

        public async Task Load()
        {
            // A second call keeps the loaded words and their statuses.
            if (Words != null) return;
            await Domain.Words.Initialization;

            Words = await GetWords();
        }

        protected virtual async Task<Word[]> GetWords()
        {
            var result = await Range.GetPendingWordsBatch();
            // Ids with no matching word are dropped; reading and then clearing the queue means a
            // later batch won't reuse them.
            var selected = PreSelectedWordIds.Select(Domain.Words.ById).ExceptNull().ToArray();
            PreSelectedWordIds = new int[0];
            if (selected.Any())
            {
                // Example: 10 pending words and valid ids [a,b] give the last 8 pending words
                // followed by b, a.
                result = result.Skip(selected.Length).Concat(selected.Reverse()).ToArray();
            }
            return result;
        }

        /// <summary>
        /// Removes the word and re-appends it as the last element.
        /// </summary>
        internal void MovedToTop(Word word) => Words = Words.Except(word).Concat(word).ToArray();
    }
}
