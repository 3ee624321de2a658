/*
 * Holds the language catalogue read from the embedded Languages.json. The catalogue is sorted by
 * name and built on the first read of All. FindByShortCode matches codes case-insensitively and
 * returns the first match or null. SearchByName filters by name text. Equality and hashing use the
 * short code alone. The two static code arrays are plain lists that this class itself never
 * consults.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class Language : IEquatable<Language>
    {
        private static Language[] all;
        public static Language[] All => all ?? (all = CreateLanguages());

        /// <summary>
        /// Set when the type is initialised, which loads the whole catalogue at that moment. It is
        /// null if no entry has the code "en".
        /// </summary>
        public static Language English = FindByShortCode("en");

        public static string[] SupportedUILanguages = new[] {
            "fa", "ar", "ja", "zh-CN", "pt", "tr", "de", "es",
            "hi", "ru", "vi", "id", "ms", "uz", "pl", "th",
            "tl", "nl", "it", "iw", "sv", "uk", "zu", "fi", "cs",
            "hu", "el", "ro", "sk", "sl", "mi", "lt", "lv"
        };

        public static string[] SupportedSenseLanguages = new[] {
            "fa", "ar", "tr", "ja", "es", "vi", "iw",
            "cs", "sr", "ro", "zh-CN", "ru", "id",
            "uk", "hu", "az", "ta", "pt", "de", "th",
            "fr", "pl", "ko", "uz", "tl", "it",
            "hi", "ur", "bn", "hi", "ur", "bn"
        };

        private static Language[] CreateLanguages()
        {
            var languages = new List<Language>();

            // The name order set here is the order that both searches return and that
            // FindByShortCode scans.
            languages.AddRange("Languages.json".ReadEmbeddedFile().DeserializeJson<Language[]>().OrderBy(x => x.Name));

            return languages.ToArray();
        }

        public string Name { get; set; }

        public string ShortCode { get; set; }

        public bool IsRightToLeft { get; set; }

        public override string ToString() => Name;

        public override bool Equals(object obj) => obj is Language c && Equals(c);

        /// <summary>
        /// Short codes are compared case-sensitively here, while FindByShortCode ignores case.
        /// </summary>
        public bool Equals(Language other) => other != null && ShortCode == other.ShortCode;

        /// <summary>
        /// Hashing matches Equals, so languages with the same short code collapse in sets and
        /// dictionary keys.
        /// </summary>
        public override int GetHashCode() => ShortCode.GetHashCode();

        public static Language FindByShortCode(string code)
        {
            return All.FirstOrDefault(x => x.ShortCode.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        public static Language[] SearchByName(string name)
        {
            return All.Where(x => x.Name.Contains(name, false)).ToArray();
        }
    }
}
