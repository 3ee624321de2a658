using Olive;
using System.Globalization;
using System.Threading.Tasks;

namespace Domain
{
    public static class CountryHelpers
    {
        /// <summary>
        /// The two-letter code of the region the device is set to, from the operating system's own
        /// culture (the app's culture is fixed, so it says nothing). Null when the system names none.
        /// </summary>
        public static Task<string> GetCountryCode()
        {
            try
            {
                var culture = CultureInfo.InstalledUICulture;
                if (culture.IsNeutralCulture || culture.Name.IsEmpty()) return Task.FromResult<string>(null);
                return Task.FromResult(new RegionInfo(culture.Name).TwoLetterISORegionName);
            }
            catch
            {
                return Task.FromResult<string>(null);
            }
        }

        /// <summary>
        /// The main language of the country, or null when the country or its language is not listed.
        /// </summary>
        public static Language GuessLanguageByCountryCode(string countryCode)
        {
            var languageCode = Country.FindByCountryCode(countryCode.OrEmpty())?.LanguageCode;
            return languageCode.IsEmpty() ? null : Language.FindByShortCode(languageCode);
        }
    }
}
