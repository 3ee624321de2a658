/*
 * Small helpers for text, exceptions, stacks and users, with no shared state beyond the fixed
 * character set used by HasNoise. RenderHtml chains HtmlSafe and LinkUnknownWords, so text is
 * stripped, truncated and encoded before words are linked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Olive;
using Zebble.Mvvm;
using static System.StringSplitOptions;
using Zebble.IO;

namespace Domain
{
    public static class GeneralExtensions
    {
        /// <summary>
        /// Accented Latin-1 letters plus × and ÷; any one of them makes HasNoise true.
        /// </summary>
        static readonly HashSet<char> NoiseCharacters = new("¿ÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖ×ØÙÚÛÜÝÞßàáâãäåæçèéêëìíîïðñòóôõö÷øùúûüýþÿ");

        public static T FromJson<T>(this System.IO.FileInfo file) => file.ReadAllText().DeserializeJson<T>();

        public static async Task Report(this Exception ex)
        {
            // Network failures get a toast for the user instead of a log entry, and a failing
            // toast is ignored.
            if (ex.IsNetworkRelated() || ex.ToString().Contains("Failed to download"))
            {
                try { DialogViewModel.Current.Toast("A download operation failed. Do you have reliable network access?"); } catch { }
            }
            else Log.For(typeof(GeneralExtensions)).Error(ex);
        }

        public static string Transform(this string text, string[] words, Func<string, string> transform)
        {
            if (words.None()) return text;

            text = text.OrEmpty();

            // Adds the proper-case form of a word when it appears at the start of the text, after
            // a newline or after ". ", so words that begin a sentence are transformed too.
            var capitalized = words.Select(v => v.ToProperCase()).Where(w => text.StartsWith(w) || text.Contains("\n" + w) || text.Contains(". " + w)).ToArray();

            (string Key, string Word)[] wordAndRandomKeys = words.Concat(capitalized).Select(x => (Guid.NewGuid().ToString().Remove("-"), x)).ToArray();

            // Works in two passes. Each match is first swapped for a unique GUID key, then each
            // key becomes the transformed word, so a transform's output is never matched again.
            // For words ["cat"] and the text "Cat ran. cat sat", keys are made for "cat" and
            // "Cat", and each form is transformed separately.
            foreach (var pair in wordAndRandomKeys)
                if (text.Contains(pair.Word)) text = text.ReplaceWholeWord(pair.Word, pair.Key);

            foreach (var pair in wordAndRandomKeys)
                text = text.Replace(pair.Key, transform(pair.Word));

            return text;
        }

        public static bool HasNoise(this string text)
        {
            if (text.IsEmpty()) return false;

            foreach (var c in text)
            {
                if (NoiseCharacters.Contains(c)) return true;
                // Characters above 255 count as noise unless they are typographic quotes, dashes,
                // the ellipsis or one further code point. "café" and CJK text are noise; "it’s" is
                // not.
                if ((c > 255) && !"’“…”—―–‐‘‛›".Contains(c) && c != 0x202e) return true;
            }

            return false;
        }

        public static string HtmlSafe(this string text, int max = int.MaxValue)
        {
            // Order matters: tags are stripped and "&amp;" decoded before truncating, then
            // encoding runs once, so entities are neither cut nor double-encoded.
            return text.OrEmpty().RemoveHtmlTags().Replace("&amp;", "&").Summarize(max)
                .Replace("’", "'").Replace("&#x27;", "'").HtmlEncode()
                .Replace("'", "&apos;").Replace("\n\n", "\n<br/>\n<br/>");
        }

        public static string RenderHtml(this string text, Word word) => text.HtmlSafe().LinkUnknownWords(word);

        public static string ToNameUrlKey(this string name)
        {
            // "Hello World_2!" becomes "Hello-World-2!", loses the "!", and is lowercased to
            // "hello-world-2"; runs of dashes collapse to one.
            return name.OrEmpty().Replace("_", "-").Replace(" ", "-").Replace("_", "-").Where(x => x.IsLetterOrDigit() || x == '-')
                .ToString("").KeepReplacing("--", "-").ToLower();
        }

        public static string LinkUnknownWords(this string content, Word mainWord) => new AnnotatedHtmlString(content, mainWord).ToString();

        /// <summary>
        /// Both stack helpers give default for an empty stack instead of throwing.
        /// </summary>
        public static T TryPeek<T>(this Stack<T> stack)
        {
            try
            {
                return stack.None() ? default : stack.Peek();
            }
            catch { return default; }
        }

        public static T TryPop<T>(this Stack<T> stack)
        {
            try
            {
                return stack.None() ? default : stack.Pop();
            }
            catch { return default; }
        }

        /// <summary>
        /// Choosing a native language also turns translations on.
        /// </summary>
        public static void Select(this User @this, Language language)
        {
            @this.NativeLanguage = language;
            @this.SeeTranslations = true;
        }

        public static Word[] SafeSearch(this string value) => Words.Search(value, safe: !UserSession.Current.Junior);

        public static Word[] SafeSearchInTranslation(this string value) => Translation.Search(value, safe: !UserSession.Current.Junior);
    }
}
