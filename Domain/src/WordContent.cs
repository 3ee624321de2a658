/*
 * Holds the dictionary content for one word, with a process-wide cache keyed by word ID. For
 * returns the cached entry, or downloads a gzipped JSON file, deserializes it, links its senses
 * and comparisons to the word and caches it. When that fails it falls back to a one-sense offline
 * placeholder, which is not cached. Load does the same linking for content obtained elsewhere.
 * Quotes, videos and comparisons are parsed from raw string arrays, and GetSimpleExample picks one
 * short example through a chain of fallbacks.
 */
using Olive;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Domain;

public class WordContent
{
    /// <summary>
    /// Filled only by For after a successful download; LoadedOrEmpty and Load never add to it.
    /// </summary>
    static readonly ConcurrentDictionary<int, WordContent> Cache = new();

    public WordSense[] Senses { get; set; } = [];
    public WordSense[] Phrases { get; set; } = [];
    public string[] Quotes { get; set; } = Empty;
    public string[] Videos { get; set; } = Empty;
    public string Usage { get; set; } = string.Empty;
    public string[] Collocations { get; set; } = Empty;
    public string[] Comparisons { get; set; } = Empty;
    public string[] Wisdom { get; set; } = Empty;
    public string[] Facts { get; set; } = Empty;
    public string Misspellings { get; set; } = string.Empty;
    public Song[] Songs { get; set; }
    public string SoundsLike { get; set; }
    public string WordText { get; set; }

   static string[] Empty = [];
   Quote[] quotes;
   Youtube[] videos;
   Comparison[] ActualComparisons = [];

   Word Word;

    /// <summary>
    /// Returns cached content, or an empty instance tied to the word that is not cached, so a later
    /// For still downloads.
    /// </summary>
    public static WordContent LoadedOrEmpty(Word word)
    {
        var result = Cache.GetOrDefault(word.ID);

        if (result == null)
        {
            result = new()
            {
                Word = word
            };
        }

        return result;
    }

    /// <summary>
    /// Ties content read from a word bundle to its word, as For does for downloaded content.
    /// </summary>
    public void Load(Word word)
    {
        Word = word;
        Senses.Do(x => x.Word = word);
        LoadActualComparisons();
    }

    /// <summary>
    /// Each comparison line becomes a Comparison, and only those whose other word resolves are
    /// kept; the result is also stored for GetComparisons.
    /// </summary>
    Comparison[] LoadActualComparisons()
    {
        var result = new List<Comparison>();

        foreach (var item in Comparisons)
        {
            var comparison = new Comparison(Word, item.Trim());
            if (comparison.Other != null)
                result.Add(comparison);
        }

        return ActualComparisons = result.ToArray();
    }

    public static async Task<WordContent> For(Word word, bool canRetry = true)
    {
        // A null word goes straight to the placeholder, whose definition then falls back to the
        // connection prompt.
        if (word == null) return Offline(word);

        if (Cache.TryGetValue(word.ID, out var result))
            return result;

        var url = $"{SolveRio.ConfiguredEndpoints.Of("content", "https://content-cdn.example")}/v2024-1-18/{word.ID}.gz";
        try
        {
            result = (await UserSession.FromCacheOrDownload(url.AsUri()))
                .UnGZip().ToString(Encoding.UTF8).DeserializeJson<WordContent>();

            result.Word = word;
            result.Senses.Do(x => x.Word = word);
            result.LoadActualComparisons();

            return Cache[word.ID] = result;
        }
        catch
        {
            try
            {
                // The cached copy under the URL-derived file name is deleted before any retry, and
                // errors while deleting are ignored.
                UserSession.Cache.GetFile(url.ToSafeFileName('-')).DeleteIfExists();
            }
            catch
            {
            }

            // Retries once with canRetry false and only when online; a second failure returns the
            // offline placeholder.
            if (canRetry && !await UserSession.IsOffline())
                return await WordContent.For(word, false);

            return Offline(word);
        }
    }

    static WordContent Offline(Word word)
    {
        var result = new WordContent()
        {
            Word = word,
            Senses = [new WordSense()
            {
                Type = "OFFLINE",
                Definition = (word?.PrimaryTranslationAndDefinition()).Or("Are you connected to the internet?"),
                Examples = "Are you connected to the internet?"
            }]
        };

        return result;
    }

    /// <summary>
    /// Parsed once and memoized; an empty result is still a non-null array, so it is not parsed
    /// again, and entries the parser returns as null are dropped.
    /// </summary>
    public Quote[] GetQuotes() => quotes ??= Quotes.Trim().Select(x => Quote.FromText(x, Word)).ExceptNull().ToArray();

    public Youtube[] GetVideos() => videos ??= Videos.Trim().Select(x => Youtube.FromText(x, Word)).ExceptNull().ToArray();

    public class Comparison
    {
        public Word Other;
        public Word Primary;
        public string Form;
        public string Analysis;

        /// <summary>
        /// The line is a form and an analysis split on '|'; with no '|', both come from the whole
        /// line. When the form names a known word, the analysis is shortened for both words, and
        /// only lines mentioning any form of the other word are kept, joined by blank lines.
        /// </summary>
        public Comparison(Word primary, string line)
        {
            var parts = line.Split('|');

            Form = parts.First();
            Analysis = Domain.Analysis.Shorten(parts.Last(), primary);
            Other = Words.ByAnyForm(Form);

            if (Other != null)
            {
                Analysis = Domain.Analysis.Shorten(Analysis, Other);
                var forms = Other.GetAllForms();
                Analysis = Analysis.ToLines().Trim().Where(l => l.ContainsAny(forms, true)).ToString("\n\n");
            }
        }
    }

    public Comparison[] GetComparisons() => ActualComparisons;

    public WordSense[] SensesAndPhrases()
    {
        // A phrase word shows only its senses; other words get their senses followed by phrases.
        if (Word.Type == WordType.Phrase)
            return Senses;
        else
            return Senses.Concat(Phrases).ToArray();
    }

    /// <summary>
    /// Moves to the next source whenever one gives null; facts and quotes must be shorter than 80
    /// characters.
    /// </summary>
    public string GetSimpleExample() =>
        GetTipExample() ??
        GetPrimarySenseExample() ??
        Wisdom.Trim().PickRandom() ??
        Facts.Trim().Where(x => x.Length < 80).PickRandom() ??
        GetQuotes().Select(x => x.Text).Trim().Where(v => v.Length < 80).PickRandom();

    public string GetTipExample() => Senses.FirstOrDefault()?.GetUsageTips(false).Select(x => x.Example).Trim().PickRandom();

    public string GetPrimarySenseExample() => Senses.FirstOrDefault()?.GetPrimaryExample();
}
