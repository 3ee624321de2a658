/*
 * Downloads and caches a word's image metadata, stored remotely as compressed JSON. Load shares
 * one TryLoad task among concurrent callers. When the download or decompression fails, that task
 * is cleared so a later call retries. Once a "Selected" object is parsed, IsLoaded makes later
 * calls return at once. The request URL carries a version from FreshnessVersion, so changing the
 * version changes the cache key. GetRelatedWords merges the downloaded related words with terms
 * from a sense into one pipe-separated string.
 */
using Newtonsoft.Json.Linq;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public class WordImages
    {
        public static string BaseImageUrl = $"https://word-images.cdn.example/opt";
        /// <summary>
        /// Keyed by the lowercased word text and shared by all instances; entries are only
        /// overwritten, never removed.
        /// </summary>
        static Dictionary<string, DateTime?> PostponedRefresh = new Dictionary<string, DateTime?>();
        bool IsLoaded;
        public Word Word;
        public Dictionary<string, string> Selected { get; set; }
        DateTime LastTriedUtc;
        Task<WordImages> LoadAttempt = null;

        static string FreshnessVersion(string word)
        {
            // Normally today's UTC date. Once a postponed time has passed, that exact time becomes
            // the version, which forces a new URL.
            var freshness = LocalTime.UtcToday;

            if (PostponedRefresh.TryGetValue(word, out var postponedRefresh))
            {
                if (LocalTime.UtcNow >= postponedRefresh)
                    freshness = postponedRefresh.Value;
            }

            return freshness.ToString("yyyyMMddHHmmss");
        }

        public static void PostponeRefresh(Word word)
            => PostponedRefresh[word.Text.ToLower()] = LocalTime.UtcNow.AddMinutes(1);

        string[] RelatedWords = new string[0];
        public string ImageUrls = string.Empty;

        public WordImages(Word word) => Word = word;

        internal static string GetImageUrl(string word) => BaseImageUrl + "/" + word + "/all.gz?v=" + FreshnessVersion(word);

        async Task<WordImages> TryLoad()
        {
            var data = await DownloadJson();

            if (data.HasValue())
            {
                var obj = JObject.Parse(data);
                // Becomes null when "all" is missing, because the null-conditional skips the rest
                // of the chain.
                ImageUrls = obj["all"]?.Select(x => x.ToString()).ToString("|");
                // The synonym and related strings are joined and split on '|', and at most 8
                // distinct trimmed entries are kept.
                RelatedWords = string.Format("{0} {1}", obj["syn"], obj["related"])
                    .Split('|').Trim().Distinct().Take(8).ToArray();
                // No selection means IsLoaded stays false. LoadAttempt is kept, though, so Load
                // returns this finished task without downloading again.
                if (obj["Selected"] == null) return this;
                Selected = ((JObject)obj["Selected"]).ToDictionary<KeyValuePair<string, JToken>, string, string>(item => item.Key, item => item.Value.ToString());
                User.Current?.ImageSelections.RemoveDefaults(Selected);
                IsLoaded = true;
            }
            else
            {
                // Clearing the task lets the next Load start a new download.
                LoadAttempt = null;
            }

            return this;
        }

        public async Task<WordImages> Load()
        {
            if (IsLoaded) return this;

            if (LoadAttempt == null)
                LoadAttempt = TryLoad();

            return await LoadAttempt;
        }

        async Task<string> DownloadJson()
        {
            var raw = await Download();
            if (raw == null) return null;

            try
            {
                // Gzip is tried first; if it throws, the alternative decompressor runs, and a null
                // from both counts as a failed load.
                return raw.UnGZip().ToString(Encoding.UTF8);
            }
            catch
            {
                try
                {
                    return MyDecompress.AlternativeDecompress(raw);
                }
                catch
                {
                    return null;
                }
            }
        }

        public string GetRelatedWords(WordSense sense)
        {
            if (sense == null) return null;

            // Keeps known words ranked above 500 from the definition and examples, highest rank
            // first, at most six.
            var contentWords = WordHelper.ExtractWords(sense.Definition + " " + sense.Examples).Select(Words.FindByText).ExceptNull()
                .Where(v => v.Rank > 500)
                .OrderByDescending(x => x.Rank)
                .Select(v => v.Text)
                .Take(6);

            // In order: the word itself, the sense's Domain only for phrases, the downloaded
            // related words, then the content words. All are lowercased, deduplicated and joined
            // with '|'.
            return
                new[] { sense.Word?.Text }.Concat(sense.Domain.OnlyWhen(sense.IsPhrase()))
                .Concat(RelatedWords)
                .Concat(contentWords)
                .Trim().ToLower().Distinct().ToString("|");
        }

        async Task<byte[]> Download()
        {
            try
            {
                // Any exception yields null, which TryLoad treats as a failed attempt.
                return await Device.Network.FromCacheOrDownload(GetImageUrl(Word.Text.ToLower()).AsUri(), 1, 5);
            }
            catch { return null; }
        }
    }
}
