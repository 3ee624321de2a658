/*
 * Collects unrelated helpers used across the domain: cache-file lookup for URLs, query-string
 * encoding, error reporting, adult-aware word search, word rewriting, noise detection, HTML
 * escaping, and tolerant stack and array access. Apart from reads of the current user session, the
 * only static data is the fixed character set that HasNoise checks.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public static class GeneralExtensions
    {
        static readonly HashSet<char> NoiseCharacters = new HashSet<char>("¿ÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖ×ØÙÚÛÜÝÞßàáâãäåæçèéêëìíîïðñòóôõö÷øùúûüýþÿ");

        /// <summary>
        /// The full URL string, made file-safe, becomes the cache file name, so the query string
        /// counts toward the name.
        /// </summary>
        public static FileInfo InCache(this Uri url) => UserSession.Cache.GetFile(url.ToString().ToSafeFileName());

        public static T FromJson<T>(this FileInfo file) => file.ReadAllText().DeserializeJson<T>();

        /// <summary>
        /// Encodes each value of a query string ("a=1&b=x,y" gives "a=1&b=x%2Cy"); values already
        /// encoded are not encoded twice.
        /// </summary>
        public static string EnvatoUrlEncode(this string query) => query.OrEmpty().Split('&')
            .Select(x => x.Split(new[] { '=' }, 2)).Select(x => x[0] + (x.Length > 1 ? "=" + Uri.EscapeDataString(Uri.UnescapeDataString(x[1])) : null)).ToString("&");

        /// <summary>
        /// The url with its query values encoded.
        /// </summary>
        public static string EnvatoUrlEncode(this Uri url) => url.GetLeftPart(UriPartial.Path) + (url.Query.HasValue() ? "?" + url.Query.TrimStart('?').EnvatoUrlEncode() : null);

        public static async Task Report(this Exception ex)
        {
            // Network failures, or errors whose text mentions a failed download, show a toast
            // instead of being logged. A failure to show that toast is swallowed.
            if (ex.IsNetworkRelated() || ex.ToString().Contains("Failed to download"))
            {
                try { Zebble.Mvvm.DialogViewModel.Current.Toast("A download operation failed. Do you have reliable network access?"); } catch { }
            }
            else Log.For(typeof(GeneralExtensions)).Error(ex);
        }

        /// <summary>
        /// Only adults get dirty or adult words in the results.
        /// </summary>
        public static Word[] SafeSearch(this string value) => Words.Search(value, UserSession.Current.IsAdult);

        public static Word[] SafeSearchInTranslation(this string value) => Translation.Search(value, UserSession.Current.IsAdult);

        public static bool ISGoogleAccountRelated(this Exception ex)
        {
            if (ex.Message == "This email is not registered with SolveRio before." ||
                ex.Message == "This email is already registered with SolveRio before.")
                return true;
            else
                return false;
        }

        public static int Percentage<T>(this T[] @this, Func<T, bool> condition)
        {
            if (@this.None()) return 0;
            // Integer division rounds down: 2 matching out of 3 gives 66.
            return 100 * @this.Count(condition) / @this.Length;
        }

        public static string Transform(this string text, string[] words, Func<string, string> transform)
        {
            if (words.None()) return text;
            text = text.OrEmpty();
            // Adds capitalised forms of the words that appear at the start of the text, at a line
            // start or after a sentence end, so "apple" also matches "Apple" in those places.
            var wordsWithPluralForms = words.Select(v => v.ToProperCase()).Where(w => text.StartsWith(w) || text.Contains("\n" + w) || text.Contains(". " + w)).ToArray();
            var AllWords = words.Concat(wordsWithPluralForms).Select(x => (id: Guid.NewGuid().ToString().Remove("-"), tag: x)).ToArray();

            // Each word is first swapped for a unique placeholder, so text produced by one
            // transform is never matched again as another word in the second pass.
            foreach (var (id,tag) in AllWords)
                if (text.Contains(tag)) text = text.ReplaceWholeWord(tag, id, true);

            foreach (var (id, tag) in AllWords)
                text = text.Replace(id, transform(tag));

            return text;
        }

        public static bool HasNoise(this string text)
        {
            if (text.IsEmpty()) return false;
            foreach (var c in text)
            {
                if (NoiseCharacters.Contains(c)) return true;
                // Characters above 255 count as noise unless they are among the listed typographic
                // punctuation or the one excluded code point.
                if (c > 255)
                    if (!"’“…”—―–‐‘‛›".Contains(c) && c != 8238) return true;
            }

            return false;
        }

        /// <summary>
        /// Tags are stripped and the text is shortened before encoding, so the length limit counts
        /// visible text. Curly and encoded apostrophes become plain ones first, so the later
        /// &amp;apos; step catches all of them.
        /// </summary>
        public static string HtmlSafe(this string text, int max = int.MaxValue) => text.OrEmpty()
            .RemoveHtmlTags().Replace("&amp;", "&").Summarize(max)
            .Replace("’", "'").Replace("&#x27;", "'").HtmlEncode()
            // this interferes with JSON literals
            .Replace("'", "&apos;")
            // Will cause a newline
            .Replace("\n\n", "\n<br/>\n<br/>");

        public static string RenderHtml(this string text, Word word) => text.HtmlSafe().LinkUnknownWords(word);

        public static string LinkUnknownWords(this string content, Word mainWord) => new AnnotatedHtmlString(content, mainWord).ToString();

        public static T TryPeek<T>(this Stack<T> stack)
        {
            // Returns default for an empty stack instead of throwing. For value types, that result
            // looks the same as a stored default.
            try { return stack.None() ? default : stack.Peek(); } catch { return default; }
        }

        public static T TryPop<T>(this Stack<T> stack)
        {
            try { return stack.None() ? default : stack.Pop(); } catch { return default; }
        }

        public static T TryGetElement<T>(this T[] source, int index, T defaultOption)
        {
            // Any failure, such as an out-of-range index or a null array, gives the supplied
            // fallback.
            try
            {
                return source[index];
            }
            catch
            {
                return defaultOption;
            }
        }

        /// <summary>
        /// Choosing a native language also turns on translations for the user.
        /// </summary>
        public static void Select(this User @this, Language language)
        {
            @this.NativeLanguage = language;
            @this.SeeTranslations = true;
        }
    }
}
