/*
 * Adds user checks and helpers: the CanGetBasic eligibility rule, recognising the configured mock
 * account, daily goal text and progress, and text translation through a configured endpoint that
 * exchanges gzipped, base64-encoded text.
 */
using Olive;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Domain
{
    public static class UserExtensions
    {
        /// <summary>
        /// Any one of these conditions is enough: native child, IsIranian, under 60 seconds in the
        /// 30-day period, unknown country, official domain, or a country outside the rich list.
        /// </summary>
        public static bool CanGetBasic(this User user)
        {
            if (user.IsNativeChild()) return true;
            if (IsIranian(user)) return true;
            if (user.DailySeconds.Last30DaysPeriod() < 60) return true;
            if (user.CountryCode.IsEmpty()) return true;
            if (user.IsOfficialDomain()) return true;
            return IsFromPoorCountry(user);
        }

        public static bool IsFromPoorCountry(this User user) => user.CountryCode.IsEmpty() || Country.Rich.Lacks(user.CountryCode, false);

        public static bool IsMockUser(this UserInfo @this)
        {
            if (@this == null) return false;
            return IsMockEmail(@this.Email);

        }

        public static bool IsMockEmail(this string @this) => Matches(@this, Configurations.GetMockEmail());

        public static bool IsMockPin(this string @this) => Matches(@this, Configurations.GetMockPin());

        public static bool IsTesterForBasic(this UserInfo @this) => @this.ForceToBasic && @this.IsOfficialDomain();

        public static bool IsIranian(this UserInfo @this) => Is(@this, "FA", "IR");

        static bool Matches(string value, string config)
        {
            // An empty configured value never matches, so an unset mock email or PIN turns the
            // check off.
            return config.HasValue() && value == config;
        }

        static bool Is(this UserInfo @this, string languageCode, string countryCode)
        {
            // A matching language code or a matching country code is enough on its own, so an FA
            // native speaker in any country counts.
            if (@this?.NativeLanguageCode?.Equals(languageCode, false) == true) return true;
            return @this?.CountryCode?.Equals(countryCode, false) == true;
        }

        public static string DailyGoalText(this User @this)
        {
            if (UserSession.Current.ShouldSetDailyGoal()) return "not set";
            if (UserSession.Current.GoalMinsPerDay >= 31) return "30+ mins/day";
            return $"{UserSession.Current.GoalMinsPerDay} mins/day";
        }

        public static async Task<string> Translate(this Language language, string english) => await language.TranslateOrNull(english) ?? "Translation failed: " + english;

        public static async Task<string> TranslateOrNull(this Language language, string english)
        {
            if (language == null || language.ShortCode == "en") return english;

            try
            {
                // The English text is gzipped and base64-encoded into the query, and the reply is
                // decoded the same way before its HTML entities are unescaped. Any failure gives
                // null, which Translate turns into a visible message.
                var url = $"{SolveRio.ConfiguredEndpoints.Of("translate-text", "https://translate.example")}?to={language.ShortCode}&from=" + english.ToGZippedBase64().UrlEncode();
                return WebUtility.HtmlDecode((await UserSession.FromCacheOrDownload(url.AsUri())).ToString(System.Text.Encoding.UTF8).FromGZippedBase64());
            }
            catch { return null; }
        }

        /// <summary>
        /// Today's seconds as a percentage of the goal, clamped to 0–100; for example, 450 seconds
        /// against a 15-minute goal gives 50.
        /// </summary>
        public static int ProgressToday(this User user) => (int)user.DailySeconds.Today.AsPercentageOf(user.GoalMinsPerDay * 60, treatEmptyAsZero: true).LimitWithin(0d, 100d);
    }
}
