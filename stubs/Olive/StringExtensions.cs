// Stand-in for Olive's extension methods on text (OliveExtensions): emptiness checks, conditional
// text, case and word helpers, conversion to other types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Olive
{
    public static partial class OliveExtensions
    {
        public static bool HasValue(this string text) => !string.IsNullOrWhiteSpace(text);

        public static bool IsEmpty(this string text) => !text.HasValue();

        public static bool LacksValue(this string text) => !text.HasValue();

        public static string OrEmpty(this string text) => text ?? string.Empty;

        /// <summary>The text, or the given alternative where the text is empty.</summary>
        public static string Or(this string text, string alternative) => text.HasValue() ? text : alternative;

        public static string OnlyWhen(this string text, bool condition) => condition ? text : string.Empty;

        /// <summary>The text when the condition holds, else null (callers fall back with ??; joined into text, null adds nothing).</summary>
        public static string OnlyWhen(this bool condition, string text) => condition ? text : null;

        /// <summary>The text unless the condition holds (then empty).</summary>
        public static string Unless(this bool condition, string text) => condition ? string.Empty : text;

        public static string Unless(this string text, bool condition) => condition ? string.Empty : text;

        /// <summary>Empty where the text equals the given one, else the text.</summary>
        public static string Unless(this string text, string unwanted) => text == unwanted ? string.Empty : text;

        public static string WithPrefix(this string text, string prefix) => text.HasValue() ? prefix + text : string.Empty;

        public static string WithSuffix(this string text, string suffix) => text.HasValue() ? text + suffix : string.Empty;

        public static string WithWrappers(this string text, string left, string right = null)
            => text.HasValue() ? left + text + (right ?? left) : string.Empty;

        public static string TrimOrEmpty(this string text) => text.OrEmpty().Trim();

        public static string ToLowerOrEmpty(this string text) => text.OrEmpty().ToLower();

        public static string ToUpperOrEmpty(this string text) => text.OrEmpty().ToUpper();

        public static string ToStringOrEmpty(this object value) => value?.ToString() ?? string.Empty;

        public static string[] ToLines(this string text)
            => text.OrEmpty().Split('\n').Select(x => x.TrimEnd('\r')).ToArray();

        public static string Remove(this string text, string phrase) => string.IsNullOrEmpty(phrase) ? text : text?.Replace(phrase, string.Empty);

        static StringComparison Comparison(bool caseSensitive) => caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        public static bool Contains(this string text, string phrase, bool caseSensitive)
            => text != null && phrase != null && text.IndexOf(phrase, Comparison(caseSensitive)) >= 0;

        public static bool Lacks(this string text, string phrase, bool caseSensitive = true) => !text.Contains(phrase, caseSensitive);

        public static bool Contains(this IEnumerable<string> texts, string text, bool caseSensitive)
            => texts.OrEmpty().Any(x => string.Equals(x, text, Comparison(caseSensitive)));

        /// <summary>Whether none of the texts is the given one (trimmed and in any case, where trimAndIgnoreCasing).</summary>
        public static bool Lacks(this IEnumerable<string> texts, string text, bool trimAndIgnoreCasing)
            => trimAndIgnoreCasing ? !texts.OrEmpty().Any(x => string.Equals(x?.Trim(), text?.Trim(), StringComparison.OrdinalIgnoreCase)) : !texts.OrEmpty().Contains(text);

        /// <summary>The part between the first "from" and the next "to" after it (the markers too where inclusive);
        /// up to the end where "to" does not follow, empty where "from" does not occur.</summary>
        public static string Substring(this string text, string from, string to, bool inclusive = false, bool caseSensitive = true)
        {
            var start = text.OrEmpty().IndexOf(from, Comparison(caseSensitive));
            if (start < 0) return string.Empty;
            var contentStart = start + from.Length;
            var end = text.IndexOf(to, contentStart, Comparison(caseSensitive));
            if (end < 0) return inclusive ? text.Substring(start) : text.Substring(contentStart);
            return inclusive ? text.Substring(start, end + to.Length - start) : text.Substring(contentStart, end - contentStart);
        }

        public static string Left(this string text, int length) => text == null || text.Length <= length ? text : text.Substring(0, length);

        public static bool IsLetter(this char c) => char.IsLetter(c);
        public static bool IsDigit(this char c) => char.IsDigit(c);
        public static bool IsLetterOrDigit(this char c) => char.IsLetterOrDigit(c);
        public static bool IsLower(this char c) => char.IsLower(c);
        public static char ToUpper(this char c) => char.ToUpper(c);

        public static IEnumerable<string> ToLower(this IEnumerable<string> texts) => texts.OrEmpty().Select(x => x?.ToLower());

        public static bool StartsWith(this string text, string phrase, bool caseSensitive)
            => text != null && phrase != null && text.StartsWith(phrase, Comparison(caseSensitive));

        public static bool Equals(this string text, string other, bool caseSensitive)
            => string.Equals(text, other, Comparison(caseSensitive));

        public static bool StartsWithAny(this string text, params string[] phrases) => phrases.Any(x => text.OrEmpty().StartsWith(x));

        public static bool EndsWithAny(this string text, params string[] phrases) => phrases.Any(x => text.OrEmpty().EndsWith(x));

        public static bool ContainsAny(this string text, IEnumerable<string> phrases, bool caseSensitive = true)
            => phrases.OrEmpty().Any(x => text.Contains(x, caseSensitive));

        public static bool ContainsAll(this string text, IEnumerable<string> phrases, bool caseSensitive = true)
            => phrases.OrEmpty().All(x => text.Contains(x, caseSensitive));

        static Regex WholeWord(string word, bool caseSensitive)
            => new(@"(?<![\w])" + Regex.Escape(word) + @"(?![\w])", caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);

        /// <summary>Whether the word stands in the text as a whole word (not as part of a longer one).
        /// By default the case is ignored; caseSensitive/caseSensitively make it count, ignoreCase ignores it.</summary>
        public static bool ContainsWholeWord(this string text, string word, bool caseSensitive = false, bool ignoreCase = false, bool caseSensitively = false, bool trimEnds = false)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(word)) return false;
            if (trimEnds) word = word.Trim();
            return WholeWord(word, (caseSensitive || caseSensitively) && !ignoreCase).IsMatch(text);
        }

        public static string ReplaceWholeWord(this string text, string word, string replacement, bool caseSensitive = false)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(word)) return text;
            return WholeWord(word, caseSensitive).Replace(text, (replacement ?? string.Empty).Replace("$", "$$"));
        }

        /// <summary>Replaces the phrase until it no longer occurs (e.g. "  " by " " leaves single spaces).</summary>
        public static string KeepReplacing(this string text, string phrase, string replacement)
        {
            if (text == null || string.IsNullOrEmpty(phrase) || replacement.OrEmpty().Contains(phrase)) return text?.Replace(phrase, replacement);
            while (text.Contains(phrase)) text = text.Replace(phrase, replacement);
            return text;
        }

        public static string FormatWith(this string format, params object[] args) => string.Format(format, args);

        /// <summary>The text cut to at most the given length, ending with "..." where it was cut.</summary>
        public static string Summarize(this string text, int maxLength)
        {
            if (text == null || text.Length <= maxLength) return text;
            return maxLength <= 3 ? text.Substring(0, maxLength) : text.Substring(0, maxLength - 3).TrimEnd() + "...";
        }

        /// <summary>The part before the phrase (the whole text where it does not occur).</summary>
        public static string RemoveFrom(this string text, string phrase)
        {
            var index = text.OrEmpty().IndexOf(phrase);
            return index < 0 ? text : text.Substring(0, index);
        }

        public static string TrimFrom(this string text, string phrase) => text.RemoveFrom(phrase);

        /// <summary>The part up to the phrase (with the phrase unless trimPhrase); the whole text where it does not occur.</summary>
        public static string TrimAfter(this string text, string phrase, bool caseSensitive = true, bool trimPhrase = true)
        {
            if (text == null || string.IsNullOrEmpty(phrase)) return text;
            var index = text.IndexOf(phrase, Comparison(caseSensitive));
            return index < 0 ? text : text.Substring(0, trimPhrase ? index : index + phrase.Length);
        }

        /// <summary>The part from the phrase on (without the phrase where trimPhrase); the whole text where it does not occur.</summary>
        public static string TrimBefore(this string text, string phrase, bool caseSensitive = true, bool trimPhrase = true)
        {
            if (text == null || string.IsNullOrEmpty(phrase)) return text;
            var index = text.IndexOf(phrase, Comparison(caseSensitive));
            return index < 0 ? text : text.Substring(trimPhrase ? index + phrase.Length : index);
        }

        /// <summary>The part from the phrase on, the phrase included (the whole text where it does not occur).</summary>
        public static string RemoveBefore(this string text, string phrase) => text.TrimBefore(phrase, trimPhrase: false);

        /// <summary>The text without the prefix at its start (once).</summary>
        public static string TrimStart(this string text, string prefix)
            => text != null && !string.IsNullOrEmpty(prefix) && text.StartsWith(prefix) ? text.Substring(prefix.Length) : text;

        /// <summary>The text without the suffix at its end (once).</summary>
        public static string TrimEnd(this string text, string suffix)
            => text != null && !string.IsNullOrEmpty(suffix) && text.EndsWith(suffix) ? text.Substring(0, text.Length - suffix.Length) : text;

        /// <summary>The text without its last characters.</summary>
        public static string TrimEnd(this string text, int count) => text == null ? null : text.Substring(0, Math.Max(0, text.Length - count));

        public static string EnsureEndsWith(this string text, string suffix) => text.OrEmpty().EndsWith(suffix) ? text : text + suffix;

        public static string OrNullIfEmpty(this string text) => text.HasValue() ? text : null;

        public static bool IsEmailAddress(this string text)
            => text.HasValue() && Regex.IsMatch(text.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        /// <summary>Each word starting with a capital letter.</summary>
        public static string CapitaliseFirstLetters(this string text)
            => text.IsEmpty() ? text : Regex.Replace(text, @"\b\p{Ll}", m => m.Value.ToUpper());

        /// <summary>"PascalCase text" as "pascal_case_text".</summary>
        public static string ToSnakeCase(this string text)
            => text.IsEmpty() ? text : Regex.Replace(Regex.Replace(text.Trim(), @"(\p{Ll}|\p{N})(\p{Lu})", "$1_$2"), @"[\s-]+", "_").ToLower();

        /// <summary>The part after the first occurrence of the phrase (the whole text where it does not occur).</summary>
        public static string RemoveBeforeAndIncluding(this string text, string phrase, bool caseSensitive = true)
        {
            if (text == null || string.IsNullOrEmpty(phrase)) return text;
            var index = text.IndexOf(phrase, Comparison(caseSensitive));
            return index < 0 ? text : text.Substring(index + phrase.Length);
        }

        public static IEnumerable<int> AllIndices(this string text, string phrase)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(phrase)) yield break;
            for (var index = text.IndexOf(phrase); index >= 0; index = text.IndexOf(phrase, index + 1)) yield return index;
        }

        public static IEnumerable<int> AllIndices(this string text, char character) => text.AllIndices(character.ToString());

        public static IEnumerable<int> AllIndicesOf(this string text, string phrase) => text.AllIndices(phrase);

        public static IEnumerable<int> AllIndicesOf(this string text, char character) => text.AllIndices(character);

        public static string RemoveHtmlTags(this string html)
            => html.IsEmpty() ? html : WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty));

        public static string HtmlEncode(this string text) => WebUtility.HtmlEncode(text);

        public static string UrlEncode(this string text) => Uri.EscapeDataString(text.OrEmpty());

        public static string UrlDecode(this string text) => WebUtility.UrlDecode(text);

        public static bool IsUrl(this string text)
            => Uri.TryCreate(text, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

        public static Uri AsUri(this string text) => new(text);

        public static string ToProperCase(this string text)
        {
            if (text.IsEmpty()) return text;
            return Regex.Replace(text, @"\b\p{L}", m => m.Value.ToUpper());
        }

        /// <summary>"PascalCaseText" as "Pascal case text".</summary>
        public static string ToLiteralFromPascalCase(this string text)
        {
            if (text.IsEmpty()) return text;
            var spaced = Regex.Replace(Regex.Replace(text, @"(\p{Ll})(\p{Lu})", "$1 $2"), @"(\p{Lu})(\p{Lu}\p{Ll})", "$1 $2");
            return spaced.Substring(0, 1).ToUpper() + spaced.Substring(1).ToLower();
        }

        /// <summary>The text as one Pascal-case identifier: "my list 2" gives "MyList2".</summary>
        public static string ToPascalCaseId(this string text)
            => string.Concat(Regex.Split(text.OrEmpty(), @"[^\p{L}\p{N}]+").Where(x => x.Length > 0).Select(x => char.ToUpper(x[0]) + x.Substring(1)));

        /// <summary>The English plural of a noun.</summary>
        public static string ToPlural(this string noun)
        {
            if (noun.IsEmpty()) return noun;
            var lower = noun.ToLower();
            if (Regex.IsMatch(lower, "[^aeiou]y$")) return noun.Substring(0, noun.Length - 1) + "ies";
            if (Regex.IsMatch(lower, "(s|x|z|ch|sh)$")) return noun + "es";
            return noun + "s";
        }

        /// <summary>"3 words", "1 word", "no word" style count of a noun.</summary>
        public static string ToCountString(this string noun, int count, string format = null)
            => (count == 0 ? "no" : count.ToString(format ?? "0")) + " " + (count == 1 ? noun : noun.ToPlural());

        /// <summary>A name made only of characters that every file system takes.</summary>
        public static string ToSafeFileName(this string name, char replacementChar = '_')
        {
            var invalid = System.IO.Path.GetInvalidFileNameChars().Concat(new[] { ':', '?', '*', '"', '<', '>', '|', '/', '\\' }).ToHashSet();
            return new string(name.OrEmpty().Select(c => invalid.Contains(c) ? replacementChar : c).ToArray());
        }

        /// <summary>A short hash of the text, safe as a file name.</summary>
        public static string ToIOSafeHash(this string text)
            => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text.OrEmpty()))).Substring(0, 32).ToLower();

        public static byte[] ToBytes(this string text, Encoding encoding) => encoding.GetBytes(text.OrEmpty());

        public static byte[] ToBytesFromBase64(this string base64) => Convert.FromBase64String(base64);

        public static string ToGZippedBase64(this string text) => text.ToBytes(Encoding.UTF8).GZip().ToBase64String();

        public static string FromGZippedBase64(this string base64) => Encoding.UTF8.GetString(base64.ToBytesFromBase64().UnGZip());

        /// <summary>The text converted to T (numbers, bool, enums, Guid, dates...).</summary>
        public static T To<T>(this string text) => (T)text.To(typeof(T));

        public static object To(this string text, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (text == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? throw new ArgumentNullException(nameof(text)) : null;
            if (target == typeof(string)) return text;
            if (target.IsEnum) return Enum.Parse(target, text.Trim(), ignoreCase: true);
            if (target == typeof(Guid)) return Guid.Parse(text);
            if (target == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (target == typeof(DateTimeOffset)) return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture);
            return Convert.ChangeType(text.Trim(), target, CultureInfo.InvariantCulture);
        }

        /// <summary>The enum value named by the text (in any case), or null where none is.</summary>
        public static T? TryParseEnum<T>(this string text) where T : struct, Enum
            => Enum.TryParse<T>(text?.Trim(), ignoreCase: true, out var result) ? result : null;

        /// <summary>Whether the text converts to T.</summary>
        public static bool Is<T>(this string text) where T : struct => text.TryParseAs<T>().HasValue;

        /// <summary>The text converted to T, or null where it does not convert.</summary>
        public static T? TryParseAs<T>(this string text) where T : struct
        {
            if (text.IsEmpty()) return null;
            try { return text.To<T>(); }
            catch (Exception ex) when (ex is FormatException or InvalidCastException or OverflowException or ArgumentException) { return null; }
        }
    }
}
