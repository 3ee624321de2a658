/*
 * Holds the country catalogue read from the embedded Countries.json. The catalogue is sorted by
 * English name and built on the first read of All. Lookups by country or language code compare
 * case-insensitively and return the first match in that order, or null. Equality and hashing use
 * the country code alone. GuessCountryCode builds on the language lookup, and IsIran checks the
 * region code that CountryHelpers reports for the device.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public partial class Country : IEquatable<Country>
    {
        private static Country[] all;
        /// <summary>
        /// Built on the first read and then reused, so every lookup and search below scans this
        /// same sorted array.
        /// </summary>
        public static Country[] All => all ?? (all = CreateList());

        public static string[] Rich = new[]
        {
            "AU", "AT", "BE", "VG", "CA", "HR", "CY", "CZ", "DK", "EE", "FI", "FR",
            "DE", "GR", "HK", "IS", "IE", "IL", "IT", "JP", "KW", "LV", "LT", "LU",
            "MT", "NL", "NZ", "NO", "PL", "PT", "SG", "SI", "KR", "ES", "SE", "CH",
            "TW", "GB", "US"
        };

        private static Country[] CreateList()
        {
            var countries = new List<Country>();

            // Sorting here fixes which entry the FirstOrDefault lookups find when several
            // countries share a code.
            countries.AddRange("Countries.json".ReadEmbeddedFile().DeserializeJson<Country[]>().OrderBy(x => x.EnglishName));

            return countries.ToArray();
        }

        public string CountryCode { get; set; }

        public string LanguageCode { get; set; }

        public string EnglishName { get; set; }

        /// <summary>
        /// The path is built from the code as stored, so "DE" gives "images/flags/DE.png".
        /// </summary>
        public string FlagImage => "images/flags/" + CountryCode + ".png";

        public override string ToString() => EnglishName;

        public override bool Equals(object obj) => obj is Country c && Equals(c);

        /// <summary>
        /// Codes are compared ordinally and case-sensitively here, unlike the Find methods, so
        /// countries coded "de" and "DE" are not equal.
        /// </summary>
        public bool Equals(Country other) => other != null && CountryCode == other.CountryCode;

        public override int GetHashCode() => CountryCode.GetHashCode();

        public static Country FindByCountryCode(string code)
        {
            return All.FirstOrDefault(x => x.CountryCode.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        public static Country FindByLanguageCode(string code)
        {
            // Several countries can share one language, so the first in English-name order wins,
            // and GuessCountryCode reports that one.
            return All.FirstOrDefault(x => x.LanguageCode.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The code of the first country that speaks the language, or null when none is listed.
        /// </summary>
        public static string GuessCountryCode(string languageCode) => FindByLanguageCode(languageCode.OrEmpty())?.CountryCode;

        /// <summary>
        /// Whether the device is set to Iran's region.
        /// </summary>
        public static async Task<bool> IsIran() => (await CountryHelpers.GetCountryCode()).OrEmpty().Equals("IR", StringComparison.OrdinalIgnoreCase);

        public static Country[] SearchByEnglishName(string englishName)
        {
            return All.Where(x => x.EnglishName.Contains(englishName, false)).ToArray();
        }
    }
}
