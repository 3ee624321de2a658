/*
 * Holds the downloaded content for one word, meaning senses, phrases and raw quote, video,
 * comparison, wisdom and fact lines, and turns those lines into example objects. For fetches a
 * gzipped JSON file per word ID through the device network cache, keeps successes in a
 * process-wide dictionary, and falls back to placeholder offline content on failure. LoadedOrEmpty
 * reads that dictionary without waiting, so it returns real data only after For has succeeded for
 * the same ID.
 */
namespace Domain
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Olive;
    using Zebble;

    internal class WordContent
    {
        static string[] Empty = Array.Empty<string>();
        /// <summary>
        /// Keyed by word ID and shared by all instances and threads; only successful downloads are
        /// stored here.
        /// </summary>
        static readonly ConcurrentDictionary<int, WordContent> Cache = new ConcurrentDictionary<int, WordContent>();
        public string Usage { get; set; } = string.Empty;
        public WordSense[] Senses { get; set; } = Array.Empty<WordSense>();
        public WordSense[] Phrases { get; set; } = Array.Empty<WordSense>();
        public string[] Quotes { get; set; } = Empty;
        public string[] Videos { get; set; } = Empty;
        public string[] Collocations { get; set; } = Empty;
        public string[] Comparisons { get; set; } = Empty;
        public string[] Wisdom { get; set; } = Empty;
        public string[] Facts { get; set; } = Empty;
        public string Misspellings { get; set; } = string.Empty;
        /// <summary>
        /// Parsed on the first call to GetQuotes or GetVideos and reused afterwards.
        /// </summary>
        private Quote[] quotes;
        private Youtube[] videos;
        Word Word;
        public static WordContent LoadedOrEmpty(Word word)
        {
            // Before awaiting offline cache
            var result = Cache.GetOrDefault(word.ID);
            if (result == null)
            {
                result = new WordContent { Word = word, Senses = new WordSense[0], Phrases = new WordSense[0] };
            }

            return result;
        }

        public static async Task<WordContent> For(Word word, bool canRetry = true)
        {
            if (word == null)
                return Offline(word);

            if (Cache.TryGetValue(word.ID, out var result)) return result;

            var url = $"https://cdn.vocab-content.example/v2023-7-31/{word.ID}.gz";
            try
            {
                result = (await Device.Network.FromCacheOrDownload(url.AsUri(), maxRetries: 2, timeoutSeconds: 30)).UnGZip().ToString(Encoding.UTF8).DeserializeJson<WordContent>();
                result.Word = word;
                // Word is not part of the JSON, so it is set before the result is cached.
                return Cache[word.ID] = result;
            }
            catch
            {
                // Removes the cached file so the retry downloads afresh instead of reading the
                // same bad copy; errors while deleting are ignored.
                try { Device.IO.Cache.GetFile(url.ToSafeFileName('-')).DeleteIfExists(); } catch { }

                // Passing false on the nested call limits this to one retry; when offline it goes
                // straight to the placeholder, which is not cached.
                if (canRetry && await Session.IsOnline()) return await For(word, false);

                return Offline(word);
            }
        }

        private static WordContent Offline(Word word)
        {
            return new WordContent
            {
                Word = word,
                Senses = new[] { new WordSense { Type = "OFFLINE (NETWORK ERROR)", Definition = word?.PrimaryMeaning, Examples = "Are you connected to the internet?" } }
            };
        }

        public Quote[] GetQuotes() => quotes ?? (quotes = Quotes.Trim().Select(x => Quote.FromText(x, Word)).ExceptNull().ToArray());
        public Youtube[] GetVideos() => videos ?? (videos = Videos.Trim().Select(x => Youtube.FromText(x, Word)).ExceptNull().ToArray());

        /// <summary>
        /// Comparisons are rebuilt on every call and dropped when their form matches no known word.
        /// </summary>
        public Comparison[] GetComparisons() => Comparisons.Trim().Select(x => new Comparison(Word, x)).Where(v => v.Other != null).ToArray();

        public WordSense[] SensesAndPhrases()
        {
            // Phrasal words use only Senses; other words append Phrases after them.
            if (Word.Type == WordType.Phrasal) return Senses;

            return Senses.Concat(Phrases).ToArray();
        }

        /// <summary>
        /// Gets an example sentence for this word that's understandable and relevant for non-native English speakers.
        /// </summary>
        public string GetSimpleExample()
        {
            // The ?? chain moves to the next source whenever one yields null, in the order wisdom,
            // primary sense, short facts, short quotes.
            return Wisdom.Trim().PickRandom() // Most likely to be relevant
                ?? GetPrimarySenseExample()
                ?? Facts.Trim().Where(x => x.Length < 80).PickRandom() // Next most understandable.
                ?? GetQuotes().Select(x => x.Text).Trim().Where(v => v.Length < 80).PickRandom(); // Sometimes too fancy & archaic
        }

        /// <summary>
        /// Only the first sense is used, and only examples longer than 40 characters that contain a
        /// period qualify.
        /// </summary>
        public string GetPrimarySenseExample() => Senses.Take(1).SelectMany(x => x.GetExamples()).Trim().Where(x => x.Length > 40 && x.Contains(".")).PickRandom();

        public class Comparison
        {
            public Word Other;
            public Word Primary;
            public string Form;
            public string Analysis;

            public Comparison(Word primary, string line)
            {
                // The form is the first pipe field and the analysis the last, so a line without a
                // pipe uses the same text for both.
                var parts = line.Split('|');
                Form = parts.First();
                Analysis = parts.Last().Shorten(primary);
                Other = Words.ByAnyForm(Form);
                if (Other is not null)
                {
                    Analysis = Analysis.Shorten(Other);
                    var forms = Other.GetAllForms();
                    // Keeps only analysis lines that mention a form of the other word, joined with
                    // blank lines.
                    Analysis = Analysis.ToLines().Trim().Where(l => l.ContainsAny(forms)).ToString("\n\n");
                }
            }
        }
    }
}
