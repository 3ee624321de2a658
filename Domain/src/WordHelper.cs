using Olive;
using System.Linq;
using System.Text.RegularExpressions;

namespace Domain
{
    /// <summary>
    /// Splits text into the words it holds, for lookups in Words and for highlighting.
    /// </summary>
    public static class WordHelper
    {
        /// <summary>
        /// A run of letters, with inner apostrophes or hyphens ("don't", "well-known").
        /// </summary>
        static readonly Regex Letters = new(@"\p{L}+(?:['’-]\p{L}+)*");
        static readonly Regex LettersAndDigits = new(@"[\p{L}\p{N}]+(?:['’-][\p{L}\p{N}]+)*");
        static readonly Regex EnglishLetters = new(@"[A-Za-z]+(?:['’-][A-Za-z]+)*");

        /// <summary>
        /// The distinct words of the text in order of appearance. Strict takes letters only; otherwise
        /// digits count as part of a word too. LowerFirst lower-cases each word's first letter, so a
        /// capital at the start of a sentence still finds the word.
        /// </summary>
        public static string[] ExtractWords(string text, bool lowerFirst = false, bool strict = true) =>
            Extract(strict ? Letters : LettersAndDigits, text, lowerFirst);

        /// <summary>
        /// Like ExtractWords, but only words written in the English alphabet.
        /// </summary>
        public static string[] ExtractEnglishWords(string text, bool lowerFirst = false) => Extract(EnglishLetters, text, lowerFirst);

        /// <summary>
        /// The word a tapped token stands for, then the token itself: "don't" gives "do", "can't" gives
        /// "can", "John's" gives "John". Surrounding punctuation is dropped.
        /// </summary>
        public static string[] ExtractContractedWords(string token)
        {
            var word = Letters.Match(token.OrEmpty().Replace('’', '\'')).Value;
            if (word.IsEmpty()) return new string[0];

            var lower = word.ToLower();
            var stem = lower switch
            {
                "won't" => "will",
                "can't" => "can",
                "shan't" => "shall",
                _ when lower.EndsWith("n't") => word.Substring(0, word.Length - 3),
                _ when word.Contains('\'') => word.Substring(0, word.IndexOf('\'')),
                _ => word
            };

            return new[] { stem, word }.Distinct().ToArray();
        }

        static string[] Extract(Regex pattern, string text, bool lowerFirst) =>
            pattern.Matches(text.OrEmpty()).Select(x => x.Value)
            .Select(x => lowerFirst ? char.ToLower(x[0]) + x.Substring(1) : x)
            .Distinct().ToArray();
    }
}
