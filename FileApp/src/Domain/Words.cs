/*
 * Loads the word list once on a background thread and builds lookups by id, by text and by any
 * listed form; Initialization completes when they are ready. The other members read those lookups,
 * which stay unset until loading finishes. Range queries and clean-word picks are cached per
 * range, and the favoured list is applied in two steps, UpdatedFavoured then InitializeStructures.
 */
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
        /// <summary>
        /// Keyed by the exclusive rank bounds; each entry holds the words in that range that are
        /// neither dirty nor adult, built on first request and kept for later calls.
        /// </summary>
        static ConcurrentDictionary<string, Word[]> CleanWordsByRangeCache = new ConcurrentDictionary<string, Word[]>();

        const string
            WORDS_FILE = "Words-v14.txt";

        /// <summary>
        /// Null until DoInitialize assigns it; keeps the order of the words file.
        /// </summary>
        public static Word[] All;
        static Dictionary<int, Word> ByIds;
        /// <summary>
        /// Holds each word's Text as written plus its lowercased other forms; a form already
        /// present keeps its first word.
        /// </summary>
        public static Dictionary<string, Word> SearchIndex;
        /// <summary>
        /// Keyed by the lowercased Text only.
        /// </summary>
        static Dictionary<string, Word> TextIndex;

        /// <summary>
        /// Stripped from text read from JSON, where it may sit invisibly at the start.
        /// </summary>
        public const string ZeroWidthSpace = "\u200B";

        /// <summary>
        /// Stored by UpdatedFavoured but applied only when InitializeStructures runs.
        /// </summary>
        static int[] FavouredIds = new int[0];
        /// <summary>
        /// Word id to its position in Favoured, counted from 1.
        /// </summary>
        static Dictionary<int, int> FavouredRanks = new Dictionary<int, int>();

        /// <summary>
        /// The words of the learner's liked professions, most important first; empty until
        /// UpdatedFavoured and InitializeStructures have run.
        /// </summary>
        public static Word[] Favoured = new Word[0];

        /// <summary>
        /// Both bounds are exclusive: range (0, 100) covers ranks 1 to 99 and is cached under
        /// "CleanWords0-100".
        /// </summary>
        internal static Word[] PickRandom(int toPick, Tuple<int, int> range)
        {
            var key = $"CleanWords{range.Item1}-{range.Item2}";

            var filtered = Words.CleanWordsByRangeCache.GetOrAdd(key, k =>
                         All.Where(v => v.Rank > range.Item1 && v.Rank < range.Item2)
                         .Except(x => x.IsDirtyOrAdult()).ToArray());

            return filtered.PickRandomUpTo(toPick).ToArray();
        }

        /// <summary>
        /// Because the bounds are exclusive, words of rank 0 are left out.
        /// </summary>
        internal static Word[] PickRandom(int toPick) => PickRandom(toPick, Tuple.Create(0, int.MaxValue));

        /// <summary>
        /// Null when nothing is picked.
        /// </summary>
        internal static Word PickRandom() => PickRandom(1).FirstOrDefault();

        internal static int Total => All.Length;

        /// <summary>
        /// Single words only; phrases are in Phrases().
        /// </summary>
        public static Word[] AllWords() => All.Where(x => x.Type == WordType.Word).ToArray();

        public static Word[] Phrases() => All.Where(x => x.Type == WordType.Phrase).ToArray();

        /// <summary>
        /// The 1500 most common words plus the words of the liked vocabulary subjects, as
        /// Personalization.CountRelevantWords counts them.
        /// </summary>
        public static Word[] RelevantWords() => AllWords().Where(x => x.Rank <= 1500)
            .Concat(Personalization.GetLikedVocabularySubjects().SelectMany(v => v.GetWords())).Distinct().ToArray();

        /// <summary>
        /// Takes the ids of the favoured words, most important first. InitializeStructures applies
        /// them.
        /// </summary>
        public static void UpdatedFavoured(int[] ids) => FavouredIds = ids ?? new int[0];

        /// <summary>
        /// Ids that match no loaded word are dropped before ranking: ids [7, 99, 3] with 99 unknown
        /// give 7 → 1 and 3 → 2. A repeated id makes ToDictionary throw. It needs ByIds, so it has
        /// to run after DoInitialize.
        /// </summary>
        public static void InitializeStructures()
        {
            Favoured = FavouredIds.Select(ById).ExceptNull().ToArray();
            FavouredRanks = Favoured.Select((w, i) => new { w.ID, Rank = i + 1 }).ToDictionary(x => x.ID, x => x.Rank);
        }

        /// <summary>
        /// The word's position among the favoured words, from 1; 0 when it is not favoured.
        /// </summary>
        public static int GetFavouredRank(Word word) => word == null ? 0 : FavouredRanks.GetOrDefault(word.ID);

        /// <summary>
        /// Completed only by DoInitialize, once every lookup is built.
        /// </summary>
        readonly static TaskCompletionSource<bool> Init = new TaskCompletionSource<bool>();

        /// <summary>
        /// Both sets are filled from TaggedWords when the type is first used.
        /// </summary>
        public static HashSet<string> Offensive = TaggedWords.GetWords(TaggedWords.Nature.Dirty);
        public static HashSet<string> AdultOnly = TaggedWords.GetWords(TaggedWords.Nature.Adult);

        static string LoadFile(string file)
        {
            return Zebble.Device.IO.File(file).ReadAllText();
        }

        /// <summary>
        /// Reads a comma-separated file into a set of trimmed entries.
        /// </summary>
        static HashSet<string> Load(string file) => new HashSet<string>(LoadFile(file).Split(',').Trim());

        /// <summary>
        /// 0 until the first StartInitializing call, then 1.
        /// </summary>
        static int Started;

        /// <summary>
        /// Awaiting it starts the loading when nothing has started it yet.
        /// </summary>
        public static Task Initialization
        {
            get
            {
                StartInitializing();
                return Init.Task;
            }
        }

        /// <summary>
        /// Only the first call starts the loading; later calls share it.
        /// </summary>
        public static void StartInitializing()
        {
            // Interlocked.Exchange returns the old value atomically, so even on concurrent calls
            // just one caller sees 0 and starts DoInitialize.
            if (System.Threading.Interlocked.Exchange(ref Started, 1) == 0) Thread.Pool.RunActionOnNewThread(DoInitialize);
        }

        /// <summary>
        /// A line has the form id|rank|text|otherForms|meaning, with optional sense id and type
        /// parts; escaped "\n" sequences in the meaning become real newlines, and a line with fewer
        /// than five parts throws.
        /// </summary>
        static Word Deserialize(string[] parts)
        {
            return new Word
            {
                ID = parts[0].ToInt(),
                Rank = parts[1].ToInt(),
                Text = parts[2],
                OtherForms = parts[3],
                PrimaryMeaning = parts[4].Replace("\\n", "\n"),
                // The optional sixth and seventh parts: the primary sense id and "Phrase" for a
                // phrase.
                PrimarySenseId = parts.Length > 5 ? parts[5] : null,
                Type = parts.Length > 6 && parts[6] == "Phrase" ? WordType.Phrase : WordType.Word
            };
        }

        static string[] ReadWordLines()
        {
            return File.ReadAllLines(Zebble.Device.IO.File(WORDS_FILE).FullName);
        }

        static void DoInitialize()
        {
            All = ReadWordLines().Select(x => Deserialize(x.Split('|'))).ToArray();

            // Other forms are lowercased, split on commas and trimmed, giving one key per form.
            var additionalKeyWords = All
                .SelectMany(p => p.OtherForms.ToLowerOrEmpty().Split(',').Trim().Select(q => new { key = q, value = p, p.Text })).ToArray();

            // The capacities are sized up front from the counts of words and forms.
            SearchIndex = new Dictionary<string, Word>(All.Length + additionalKeyWords.Length);
            ByIds = new Dictionary<int, Word>(All.Length);
            TextIndex = new Dictionary<string, Word>(All.Length);

            foreach (var word in All)
            {
                // Add throws on a repeated id or Text, and TextIndex on two texts differing only
                // in case; such a throw comes before TrySetResult, so Initialization does not
                // complete.
                ByIds.Add(word.ID, word);
                SearchIndex.Add(word.Text, word);
                TextIndex.Add(word.Text.ToLower(), word);
            }

            // TryAdd skips forms that clash with an existing key instead of throwing.
            foreach (var item in additionalKeyWords)
                SearchIndex.TryAdd(item.key, item.value);

            // Set last, so code awaiting Initialization sees every lookup filled.
            Init.TrySetResult(true);
        }

        /// <summary>
        /// Returns the default value for an unknown id.
        /// </summary>
        public static Word ById(int id) => ByIds.GetOrDefault(id);

        static readonly ConcurrentDictionary<string, Word[]> ByRange = new ConcurrentDictionary<string, Word[]>();

        /// <summary>
        /// Unlike PickRandom, both bounds are inclusive: InRange(1, 1500) includes ranks 1 and
        /// 1500. Results are cached per "from-to" key after waiting for the load.
        /// </summary>
        public async static Task<Word[]> InRange(int from, int to)
        {
            await Initialization;
            var key = $"{from}-{to}";
            return ByRange.GetOrAdd(key, k => All.Where(w => w.Rank >= from && w.Rank <= to).ToArray());
        }

        public static Word[] Search(string word, bool includeDirtyOrAdult = true)
        {
            // Scans every key for the prefix; shorter keys come first so closer matches lead,
            // Distinct removes a word reached through several forms, and at most 50 are returned.
            return SearchIndex.Where(x => x.Key.StartsWith(word, false))
                .OrderBy(w => w.Key.Length)
                .Select(v => v.Value)
                .Where(w => includeDirtyOrAdult || w.IsClean())
                .Distinct()
                .Take(50)
                .ToArray();
        }

        public static Word FindByText(string word)
        {
            // Matches the primary text only, case-insensitively; null input is treated as empty.
            if (TextIndex.TryGetValue(word.ToLowerOrEmpty(), out var output))
                return output;

            return null;
        }

        public static Word FindByAnyForm(string word)
        {
            word = word.ToLowerOrEmpty();

            if (TextIndex.TryGetValue(word, out var output)) return output;
            // Reached when the text does not match; it finds the other forms, which were stored
            // lowercased.
            if (SearchIndex.TryGetValue(word, out output)) return output;
            return null;
        }

        public static Word ByText(string word) => FindByText(word);

        public static Word ByAnyForm(string word) => FindByAnyForm(word);
    }
}
