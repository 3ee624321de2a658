/*
 * Holds a user's profile, settings and subscription state as public fields, with a protected copy
 * constructor that carries the values over from another instance. The copy applies defaults: a
 * zero daily goal becomes 10, empty PreBuffer and SubscriptionType become "Never" and "Pro", and
 * an early creation time is raised to BigBang. ExtractIds turns a '|'-separated list of numbers
 * and inclusive ranges into distinct ints.
 */
namespace Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class UserInfo
    {
        /// <summary>
        /// Lower bound for CreatedUtc in the copy constructor; earlier values, including an unset
        /// default DateTime, are raised to this.
        /// </summary>
        static readonly DateTime BigBang = new DateTime(2019, 11, 1, 1, 1, 1, DateTimeKind.Utc);

        public string UserId, InvitationCode, Ticket, VoucherCode;
        public string[] SubscriptionTokens;
        public string GameResults;

        public string FirstName, LastName, AgeType, Email;
        public string Voice;
        public string Country;
        public string ExampleTypes;
        public string TranslationLocation, LanguageLevel;
        public string DefinitionGIFS, Casing;
        public string DarkMode;
        public string AppVersion => UI.StartUp.AppVersion;
        public string ReminderTimes;
        /// <summary>
        /// Default for a new instance; the copy falls back to it when the source value is empty.
        /// </summary>
        public string SubscriptionType = "Pro";
		public string FreeDeals;
        public bool CompletedIntro, CompletedAssessment, SeeTranslations, AutoPronounce, FeedbackGiven, LargeText, EverSubscribed;
        public bool Junior, DontShowReminderTimes;
        public string PreBuffer = "Never", InstallAttribution;
        public long LastUploaded, LastSaved;
        /// <summary>
        /// The daily goal starts at 10; the copy also turns a zero into 10.
        /// </summary>
        public int DefinitionPageVisited, GoalMinsPerDay = 10;
        public int ReferralClicks;
        public DateTime? SubscriptionExpiry;
        public DateTime CreatedUtc;
        public DateTime? FreeAccessStarted, ShareProgramStarted;

        protected UserInfo(UserInfo user)
        {
            // A null source keeps the field initializers ("Never", "Pro", 10) and leaves
            // CreatedUtc at its default, because returning here skips the BigBang clamp.
            if (user == null)
                return;

            Email = user.Email;
            FirstName = user.FirstName; LastName = user.LastName; AgeType = user.AgeType;
            Country = user.Country;
            UserId = user.UserId;
            CompletedIntro = user.CompletedIntro;
            ExampleTypes = user.ExampleTypes;
            CompletedAssessment = user.CompletedAssessment;
            Ticket = user.Ticket;
            LastSaved = user.LastSaved;
            LastUploaded = user.LastUploaded;

            DefinitionPageVisited = user.DefinitionPageVisited;
            SeeTranslations = user.SeeTranslations;
            AutoPronounce = user.AutoPronounce;
            FeedbackGiven = user.FeedbackGiven;
            LargeText = user.LargeText;
            DarkMode = user.DarkMode;
            Casing = user.Casing;
            Voice = user.Voice;
            CreatedUtc = user.CreatedUtc;
            TranslationLocation = user.TranslationLocation;
            LanguageLevel = user.LanguageLevel;
            FreeAccessStarted = user.FreeAccessStarted;
            ShareProgramStarted = user.ShareProgramStarted;
            InvitationCode = user.InvitationCode;
            // This assigns the array reference, so both instances share one token array.
            SubscriptionTokens = user.SubscriptionTokens;
            VoucherCode = user.VoucherCode;
            SubscriptionExpiry = user.SubscriptionExpiry;
            EverSubscribed = user.EverSubscribed;
            // Only zero is replaced; negative goals pass through unchanged.
            GoalMinsPerDay = user.GoalMinsPerDay == 0 ? 10 : user.GoalMinsPerDay;
            Junior = user.Junior;
            ReminderTimes = user.ReminderTimes;
            GameResults = user.GameResults;
            PreBuffer = user.PreBuffer.Or("Never");
            SubscriptionType = user.SubscriptionType.Or("Pro");
            ReferralClicks = user.ReferralClicks;
            FreeDeals = user.FreeDeals;
            DefinitionGIFS = user.DefinitionGIFS;
            InstallAttribution = user.InstallAttribution;
            DontShowReminderTimes = user.DontShowReminderTimes;

            if (CreatedUtc < BigBang)
                CreatedUtc = BigBang;
        }

        public static IEnumerable<int> ExtractIds(string text)
        {
            var result = new List<int>();

            foreach (var item in (text.OrEmpty().Split('|')).Trim())
            {
                // An item containing "♦" is skipped; the other items are still parsed.
                if (item.Contains("♦")) continue;

                // A range is inclusive: "5-7" gives 1 + 7 - 5 = 3 values (5, 6, 7). Only the first
                // two parts count. A max one below min gives no values, and a lower max makes
                // Enumerable.Range throw.
                if (item.Contains("-"))
                {
                    var min = ToInt(item.Split('-')[0]);
                    var max = ToInt(item.Split('-')[1]);
                    result.AddRange(Enumerable.Range(min, 1 + max - min));
                }
                else result.Add(ToInt(item));
            }

            // For example, "3|5-7|3" yields 3, 5, 6, 7, because Distinct drops the second 3.
            return result.Distinct();
        }

        /// <summary>
        /// Parses digits by hand without validation: "42" gives 4*10 + 2 = 42 and "" gives 0. A
        /// non-digit adds its offset from '0', so "1a" gives 10 + 49 = 59. Overflow follows the
        /// project's checked setting.
        /// </summary>
        static int ToInt(string number)
        {
            var result = 0;
            for (var i = 0; i < number.Length; i++)
                result = result * 10 + (number[i] - '0');
            return result;
        }
    }
}
