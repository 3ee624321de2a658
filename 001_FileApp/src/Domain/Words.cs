using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    class Words
    {
        static ConcurrentDictionary<string, Word[]> CleanWordsByRangeCache = new ConcurrentDictionary<string, Word[]>();

        const string
            WORDS_FILE = "Words-v14.txt";

        public static Word[] All;
        static Dictionary<int, Word> ByIds;
        public static Dictionary<string, Word> SearchIndex;
        public static Dictionary<string, Word> ByText;

        /// <summary>
        /// Bounds are exclusive here, unlike InRange, which includes both ends.
        /// </summary>
        internal static Word[] PickRandom(int toPick, Tuple<int, int> range)
        {
            var key = $"CleanWords{range.Item1}-{range.Item2}";

            // Filtered results are cached per range; the cache never refreshes, so All must be
            // loaded before the first call.
            var filtered = Words.CleanWordsByRangeCache.GetOrAdd(key, k =>
                         All.Where(v => v.Rank > range.Item1 && v.Rank < range.Item2)
                         .Except(x => x.IsDirtyOrAdult()).ToArray());

            return filtered.PickRandomUpTo(toPick).ToArray();
        }

        internal static int Total => All.Length;

        /// <summary>
        /// Completed once DoInitialize finishes; InRange awaits it, but All, Search and the lookups
        /// do not.
        /// </summary>
        readonly static TaskCompletionSource<bool> Init = new TaskCompletionSource<bool>();

        public static HashSet<string> Offensive = Load("Dirty.txt");
        public static HashSet<string> AdultOnly = Load("Adult.txt");

        static string LoadFile(string file)
        {
            return Zebble.Device.IO.File(file).ReadAllText();
        }

        static HashSet<string> Load(string file) => new HashSet<string>(LoadFile(file).Split(',').Trim());

        public static Task Initialization => Init.Task;
        public static void StartInitializing() => Thread.Pool.RunActionOnNewThread(DoInitialize);

        static Word Deserialize(string[] parts)
        {
            return new Word
            {
                ID = parts[0].ToInt(),
                Rank = parts[1].ToInt(),
                Text = parts[2],
                OtherForms = parts[3],
                PrimaryMeaning = parts[4].Replace("\\n", "\n")
            };
        }

        static string[] ReadWordLines()
        {
            return File.ReadAllLines(Zebble.Device.IO.File(WORDS_FILE).FullName);
        }

        static void DoInitialize()
        {
            // Each line is ID|Rank|Text|OtherForms|Meaning; a line with fewer than five parts
            // throws.
            All = ReadWordLines().Select(x => Deserialize(x.Split('|'))).ToArray();

            var additionalKeyWords = All
                .SelectMany(p => p.OtherForms.ToLowerOrEmpty().Split(',').Trim().Select(q => new { key = q, value = p, p.Text })).ToArray();

            // Sized for main texts plus every other form to avoid rehashing.
            SearchIndex = new Dictionary<string, Word>(All.Length + additionalKeyWords.Length);
            ByIds = new Dictionary<int, Word>(All.Length);
            ByText = new Dictionary<string, Word>(All.Length);

            foreach (var word in All)
            {
                // Add throws on a repeated ID or text, which would stop initialization and leave
                // Initialization never completed.
                ByIds.Add(word.ID, word);
                SearchIndex.Add(word.Text, word);
                ByText.Add(word.Text.ToLower(), word);
            }

            // TryAdd gives main texts priority: another form equal to an existing key is ignored.
            foreach (var item in additionalKeyWords)
                SearchIndex.TryAdd(item.key, item.value);

            Init.TrySetResult(true);
        }

        public static Word ById(int id) => ByIds.GetOrDefault(id);

        static readonly ConcurrentDictionary<string, Word[]> ByRange = new ConcurrentDictionary<string, Word[]>();

        public async static Task<Word[]> InRange(int from, int to)
        {
            await Initialization;
            var key = $"{from}-{to}";
            // Cached per from/to pair; both ends inclusive.
            return ByRange.GetOrAdd(key, k => All.Where(w => w.Rank >= from && w.Rank <= to).ToArray());
        }

        public static Word[] Search(string word)
        {
            // Results are shortest key first, so closer matches lead; a word matched by several
            // keys appears once, and at most 50 are returned.
            return SearchIndex.Where(x => x.Key.StartsWith(word, false))
                .OrderBy(w => w.Key.Length)
                .Select(v => v.Value)
                .Distinct()
                .Take(50)
                .ToArray();
        }

        public static Word FindByText(string word)
        {
            if (ByText.TryGetValue(word.ToLowerOrEmpty(), out var output))
                return output;

            return null;
        }

        /// <summary>
        /// Main text is checked before other forms, so an exact word beats a form of another word.
        /// </summary>
        public static Word FindByAnyForm(string word)
        {
            word = word.ToLowerOrEmpty();

            if (ByText.TryGetValue(word, out var output)) return output;
            if (SearchIndex.TryGetValue(word, out output)) return output;
            return null;
        }
    }
}
