using System.Linq;
using Olive;

namespace Domain
{
    partial class Country
    {
        /// <summary>The ISO code of the country (its CountryCode).</summary>
        public string Iso => CountryCode;

        /// <summary>The country's English name.</summary>
        public string Text => EnglishName;

        /// <summary>The country of the ISO code, in any casing (null if none).</summary>
        public static Country ByIso(string iso) => FindByCountryCode(iso.OrEmpty());

        /// <summary>The country of the English name, in any casing (null if none).</summary>
        public static Country ByName(string englishName) => All.FirstOrDefault(x => x.EnglishName.Equals(englishName, caseSensitive: false));

        /// <summary>
        /// The subscription page's notice for users in Iran, who can't pay in the store: tapping it
        /// e-mails the team for the payment details and a voucher code.
        /// </summary>
        public static string GetNoticeForIran() => "In Iran? Tap here to e-mail us for the payment details and a voucher code to activate Pro.";
    }
}
