/*
 * Holds a set of words keyed by ID, plus a sorted set of their ranks for counting words within a
 * rank range, with counts cached per range. It is built from and written to a compact text form:
 * IDs sorted, consecutive runs written as start-end, and entries separated by '|'. Add and
 * Remove(Word) update the rank set and clear the cache, so no stale count survives a change.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Domain
{
    public class WordCollection
    {
        public readonly ConcurrentDictionary<int, Word> All = new ConcurrentDictionary<int, Word>();
        SortedSet<int> Ranks = new SortedSet<int>();

        public void ClearAll()
        {
            foreach (var word in All.Values) word.RemoveFromCache();

            All.Clear();
            Ranks.Clear();
            WithinRanksCache.Clear();
        }

        /// <summary>
        /// Keyed by "from|to"; emptied by ClearAll, Add and Remove(Word).
        /// </summary>
        ConcurrentDictionary<string, int> WithinRanksCache = new ConcurrentDictionary<string, int>();

        public WordCollection(string encoded)
        {
            if (encoded == null)
            {
                All = new ConcurrentDictionary<int, Word>();
                Ranks = new SortedSet<int>();
            }
            else
            {
                // Duplicate IDs are dropped first, then IDs that Words.ById cannot resolve are
                // left out.
                var _all = ExtractIds(encoded)
                    .Distinct(x => x)
                    .Select(Domain.Words.ById)
                    .ExceptNull()
                    .Select(v => new KeyValuePair<int, Word>(v.ID, v));

                All = new ConcurrentDictionary<int, Word>(_all);
                Ranks = new SortedSet<int>(All.Values.Select(x => x.Rank));
            }
        }

        /// <summary>
        /// Parses digits by hand, treating every character other than '|' and '-' as a digit.
        /// Example: for "3-5|9", 3 becomes the range start at '-', 5 is read, and '|' adds 3, 4, 5;
        /// the final call adds 9.
        /// </summary>
        static List<int> ExtractIds(string encoded)
        {
            var result = new List<int>();
            int rangeStart = -1, number = 0;
            void addThem()
            {
                // A pending range start means the current number closes a range, added
                // inclusively. Otherwise a lone number is added unless it is zero, so an empty
                // string or a doubled '|' adds nothing.
                if (rangeStart != -1)
                {
                    for (int i = rangeStart; i <= number; i++)
                        result.Add(i);
                    rangeStart = -1;
                }
                else if (number != 0)
                    result.Add(number);

                number = 0;
            }
            foreach (var chr in encoded)
            {
                if (chr == '|')
                    addThem();
                else if (chr == '-')
                {
                    rangeStart = number;
                    number = 0;
                }
                else number = (number * 10) + (chr - 48);
            }

            addThem();

            return result;
        }

        /// <summary>
        /// Example: keys 3, 4, 5 and 9 give "3-5|9". A lone key is written without a dash, and an
        /// empty collection gives an empty string.
        /// </summary>
        public override string ToString()
        {
            var currentRangeStart = -1;
            var rangeEnd = -1;
            var result = new StringBuilder();

            void writeRange()
            {
                if (rangeEnd != currentRangeStart)
                {
                    result.Append('-');
                    result.Append(rangeEnd.ToString());
                }
            }

            void writeNum(int num)
            {
                result.Append(num.ToString());
                rangeEnd = currentRangeStart = num;
            }

            foreach (var id in All.Keys.OrderBy(v => v))
            {
                if (currentRangeStart == -1)
                    writeNum(id);
                else if (id == rangeEnd + 1)
                    rangeEnd = id;
                else
                {
                    writeRange();
                    result.Append('|');

                    writeNum(id);
                }
            }

            writeRange();

            return result.ToString();
        }

        public void Add(Word word)
        {
            All[word.ID] = word;
            Ranks.Add(word.Rank);
            WithinRanksCache.Clear();
        }

        public void Remove(Word word)
        {
            Ranks.Remove(word.Rank);
            WithinRanksCache.Clear();
            Remove(word.ID);
        }

        public void Remove(int wordId) => All.TryRemove(wordId);

        public bool Contains(int id) => All.ContainsKey(id);

        public bool Contains(Word word) => Contains(word?.ID ?? 0);

        public bool Lacks(Word word) => !Contains(word);

        public bool Lacks(int wordId) => !Contains(wordId);

        public int WithinRanks(int from, int to)
        {
            // An inverted range returns 0 before GetViewBetween is called, because that method
            // throws when the lower bound exceeds the upper. Bounds are inclusive, so ranks 1, 4,
            // 7 with 2..7 count 2.
            if (to < from) return 0;

            return WithinRanksCache.GetOrAdd(from + "|" + to,
                x => Ranks.GetViewBetween(from, to).Count);
        }

        public int Count() => All.Count;
        /// <summary>
        /// In rank order; a filter, when given, keeps only the words it accepts.
        /// </summary>
        public Word[] Words(Func<Word, bool> filter = null) => All.Values.Where(v => filter == null || filter(v)).OrderBy(v => v.Rank).ToArray();

        public int[] Ids => All.Keys.ToArray();

        /// <summary>
        /// Example: IDs 1, 2, 3 checked against one other collection holding 2 give [1, 3]; with no
        /// others, every ID is kept.
        /// </summary>
        public int[] IdsNotIn(params WordCollection[] others) =>
            Ids.Where(i => others.All(o => o.Lacks(i))).ToArray();
    }
}
