/*
 * Extension checks on users driven by configured values: mock accounts, official email domains,
 * and language or country matches. Also provides daily-goal text and an online translation helper.
 */
using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble.Device;

namespace Domain
{
    public static class UserExtensions
    {
        public static bool IsMockUser(this UserInfo @this)
        {
            if (@this == null) return false;

            return @this.Email.IsMockEmail();
        }

        public static bool IsMockEmail(this string @this) => @this.Matches(Configurations.GetMockEmail());

        public static bool IsMockPin(this string @this) => @this.Matches(Configurations.GetMockPin());

        /// <summary>
        /// An empty configured value never matches, so mock checks stay off when no mock email or
        /// PIN is configured.
        /// </summary>
        static bool Matches(this string value, string config) => config.HasValue() && value == config;

        public static bool IsTesterForBasic(this UserInfo @this) => @this.ForceToBasic && @this.IsOfficialDomain();

        public static bool IsOfficialDomain(this UserInfo @this)
        {
            if (@this.Email.IsEmpty()) return false;

            // The suffix match ignores case, so an address ending in either configured domain
            // counts in any casing.
            return @this.Email.EndsWith(Configurations.GetSolveRioDomain(), System.StringComparison.OrdinalIgnoreCase) ||
                   @this.Email.EndsWith(Configurations.GetGeeksDomain(), System.StringComparison.OrdinalIgnoreCase);
        }

        static bool Is(this UserInfo @this, string languageCode, string countryCode)
        {
            // Matches on native language code or on country; a null user or null fields give
            // false.
            if (@this?.NativeLanguageCode?.Equals(languageCode) == true) return true;
            return @this?.Country?.Equals(countryCode) == true;
        }

        public static bool IsIranian(this UserInfo @this) => @this.Is("FA", "IR");

        public static string DailyGoalText(this User @this)
        {
            // Reads the current session, not the given user: 31 or more shows "30+ mins/day",
            // while 20 shows "20 mins/day".
            return UserSession.Current.GoalMinsPerDay >= 31 ? "30+ mins/day" : $"{UserSession.Current.GoalMinsPerDay} mins/day";
        }

        public static async Task<string> Translate(this Language language, string english)
        {
            // A missing language or English returns the text unchanged, with no network call.
            if (language == null || language.ShortCode == "en") return english;

            try
            {
                // The text is gzipped, base64-encoded and URL-encoded into the query; the reply is
                // base64-decoded, gunzipped and then HTML-decoded.
                var result = (await Network.FromCacheOrDownload(("https://translate.example?to=" + language.ShortCode + "&from=" + english.ToGZippedBase64().UrlEncode()).AsUri())).ToString(System.Text.Encoding.UTF8).FromGZippedBase64();
                return System.Net.WebUtility.HtmlDecode(result);
            }
            catch
            {
                // Any failure returns the English text with a prefix instead of throwing.
                return "Translation failed: " + english;
            }
        }
    }
}
