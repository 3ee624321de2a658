/*
 * Holds a user's profile and settings as a JSON record whose null items are left out when written.
 * A protected copy constructor copies another instance field by field. On the way it fills
 * defaults for an unset daily goal, pre-buffer mode, subscription type and language level, then
 * raises too-early join dates. Setting the birth year clears the cached age and recomputes the
 * stored age group, which IsChild, IsTeenager and IsAdult read. Static and instance helpers parse
 * '|'-separated id lists, turn raw install attribution text into standard key=value pairs, pick an
 * accent from the voice, and total purchased chat credit.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Domain
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class UserInfo
    {
        /// <summary>
        /// Sentinel goal meaning no daily goal has been chosen; the copy constructor stores it in
        /// place of 0 and ShouldSetDailyGoal compares against it.
        /// </summary>
        public const int UnsetGoalMinsPerDay = 9;

        /// <summary>
        /// Cache for the Age getter; the BirthYear setter resets it to null so the next read
        /// recomputes it from the new year.
        /// </summary>
        int? age;

        [JsonIgnore]
        public Action TranslateUIChanged;

        bool translateUI;
        string birthYear;

        public string UserId { get; set; }
        public string InvitationCode { get; set; }
        public string Ticket { get; set; }
        public string DismissedNotifications { get; set; }

        public string GameResults;
        public string AgeType;
        public string ExampleTypes;
        public bool CompletedIntro, CompletedAssessment, LargeText, EverSubscribed;
        public bool Junior;

        public bool TranslateUI
        {
            get => translateUI;
            set
            {
                // Returning early on an equal value keeps TranslateUIChanged from firing for
                // assignments that change nothing.
                if (translateUI == value) return;
                translateUI = value;
                TranslateUIChanged?.Invoke();
            }
        }

        public bool TranslationReminderShown { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// Serialised under the JSON name BirthDate although it holds a year; the setter keeps Age
        /// and AgeGroup in step with it.
        /// </summary>
        [JsonProperty("BirthDate")]
        public string BirthYear
        {
            get => birthYear;
            set
            {
                birthYear = value;
                // The cache must be cleared before GetAgeGroup runs, or the group would be
                // computed from the age of the previous year. With an empty year Age is null, and
                // GetAgeGroup then falls through to Adult.
                age = null;
                AgeGroup = GetAgeGroup().ToStringOrEmpty();
            }
        }

        public bool ForceToBasic { get; set; }
        public string Scenarios { get; set; }

        [JsonIgnore]
        public int? Age
        {
            get
            {
                // Age counts whole calendar years only: the current UTC year minus the parsed
                // year, ignoring month and day. For example, a birth year 14 years before the
                // current UTC year gives 14, which is cached in age until BirthYear is set again.
                if (BirthYear.IsEmpty()) return null;
                return age ?? (age = DateTime.UtcNow.Year - BirthYear.FastToInt());
            }
        }

        public string Email { get; set; }

        /// <summary>
        /// Left out of JSON, yet the copy constructor still copies it between instances.
        /// </summary>
        [JsonIgnore] public string TCAToken { get; set; }
        [JsonIgnore] public DateTime TCATokenExpire { get; set; }

        public string AppVersion { get; set; }
        public string NativeLanguageCode { get; set; }
        public string Voice { get; set; }
        public string PlaySound { get; set; }

        /// <summary>
        /// Stored in JSON under the name Country.
        /// </summary>
        [JsonProperty("Country")] public string CountryCode { get; set; }

        public string Platform { get; set; }
        public string HardwareInfo { get; set; }
        public string OsVersion { get; set; }
        public string TranslationLocation { get; set; }
        public string DefinitionGIFS { get; set; }
        public string Casing { get; set; }

        /// <summary>
        /// Goes through CardBackgroundConverter, so older names found in stored JSON still map to
        /// an option.
        /// </summary>
        [JsonConverter(typeof(CardBackgroundConverter))]
        public CardBackgroundOption CardBackground { get; set; }

        public virtual string DarkMode { get; set; }
        public string ReminderTimes { get; set; }
        public string FreeDeals { get; set; }
        public string InstallAttribution { get; set; }
        public bool SeeTranslations { get; set; }
        public DateTime LastCertificationPopupVisit { get; set; }
        public DateTime LastLinkedInPopupVisit { get; set; }
        public bool HasLinkedInAccount { get; set; }
        public virtual bool AutoPronounce { get; set; }
        public virtual bool IsHybrid { get; set; }
        public bool FeedbackGiven { get; set; }
        public bool? IsTeacher { get; set; }
        public DateTime LastIranianPaymentVisitOnLaunch { get; set; }
        public DateTime LastReminderTimesVisitOnLaunch { get; set; }
        public DateTime LastMembershipVisitOnLaunch { get; set; }
        public int ReminderTimesVisitCount { get; set; }
        public DateTime NextSecondaryEmailPopupVisit { get; set; }
        public bool DontShowReminderTimes { get; set; }
        public bool ShowFirstLessonPopUp { get; set; }
        public long LastUploaded { get; set; }
        public long LastSynched { get; set; }
        public long LastSaved { get; set; }
        public int DefinitionPageVisited { get; set; }
        public bool FirebaseAnalyticsConsentShown { get; set; }
        public virtual int GoalMinsPerDay { get; set; }
        public virtual string LearningGoal { get; set; }

        public LanguageLevel LanguageLevel { get; set; } = LanguageLevels.Unknown;
        public string PreBuffer { get; set; } = nameof(Domain.PreBuffer.Never);
        public bool ShowHardWordBanner { get; set; } = true;
        /// <summary>
        /// Defaults to local now on construction; the copy constructor overwrites it with the
        /// source's value and then raises it to BigBangs.Default when earlier.
        /// </summary>
        public DateTime DateAdded { get; set; } = DateTime.Now;

        /// <summary>
        /// Copies the given user's values onto a new instance; with a null source every property
        /// keeps its initializer default. Some values are normalised: a null LanguageLevel becomes
        /// Unknown, and an empty PreBuffer or SubscriptionType falls back to Never or Pro.
        /// </summary>
        protected UserInfo(UserInfo user)
        {
            if (user == null) return;
            Email = user.Email;
            TCAToken = user.TCAToken;
            FirstName = user.FirstName;
            Scenarios = user.Scenarios;
            LastName = user.LastName;
            // Assigning BirthYear runs its setter, which computes an AgeGroup; the later AgeGroup
            // assignment then replaces it with the source's stored value.
            BirthYear = user.BirthYear;
            CountryCode = user.CountryCode;
            NativeLanguageCode = user.NativeLanguageCode;
            Platform = user.Platform;
            HardwareInfo = user.HardwareInfo;
            OsVersion = user.OsVersion;
            AppVersion = user.AppVersion;
            UserId = user.UserId;
            Examples = user.Examples;
            ChallengeTypes = user.ChallengeTypes;
            Ticket = user.Ticket;
            TranslateUI = user.TranslateUI;
            LastSaved = user.LastSaved;
            LastUploaded = user.LastUploaded;
            LastSynched = user.LastSynched;
            DefinitionPageVisited = user.DefinitionPageVisited;
            SeeTranslations = user.SeeTranslations;
            AutoPronounce = user.AutoPronounce;
            FeedbackGiven = user.FeedbackGiven;
            DarkMode = user.DarkMode;
            Casing = user.Casing;
            Voice = user.Voice;
            PlaySound = user.PlaySound;
            DateAdded = user.DateAdded;
            LastTimeRatePopupShowedUp = user.LastTimeRatePopupShowedUp;
            DateAddedEpoc = user.DateAddedEpoc;
            TranslationLocation = user.TranslationLocation;
            LanguageLevel = user.LanguageLevel ?? LanguageLevels.Unknown;
            FreeAccessStarted = user.FreeAccessStarted;
            ShareProgramStarted = user.ShareProgramStarted;
            InvitationCode = user.InvitationCode;
            SubscriptionTokens = user.SubscriptionTokens;
            VoucherCode = user.VoucherCode;
            DismissedNotifications = user.DismissedNotifications;
            SubscriptionExpiry = user.SubscriptionExpiry;
            // A source goal of 0 becomes 9 (UnsetGoalMinsPerDay), so ShouldSetDailyGoal reports
            // true; any other value, such as 15, is kept as it is.
            GoalMinsPerDay = user.GoalMinsPerDay == 0 ? UnsetGoalMinsPerDay : user.GoalMinsPerDay;
            LearningGoal = user.LearningGoal;
            Purchases = user.Purchases;
            ReminderTimes = user.ReminderTimes;
            PreBuffer = user.PreBuffer.Or(nameof(Domain.PreBuffer.Never));
            SubscriptionType = user.SubscriptionType.Or(nameof(SubscriptionPlan.Pro));
            FreeDeals = user.FreeDeals;
            DefinitionGIFS = user.DefinitionGIFS;
            InstallAttribution = user.InstallAttribution;
            DontShowReminderTimes = user.DontShowReminderTimes;
            ShowHardWordBanner = user.ShowHardWordBanner;
            TranslationReminderShown = user.TranslationReminderShown;
            Avatar = user.Avatar;
            SchemaVersion = user.SchemaVersion;
            LastDeleteRequested = user.LastDeleteRequested;
            RecordedEventsString = user.RecordedEventsString;
            ShownGuidesString = user.ShownGuidesString;
            CardBackground = user.CardBackground;
            HeartsString = user.HeartsString;
            RecentSearches = user.RecentSearches;
            TranslationRequests = user.TranslationRequests;
            SelectedRangeIndex = user.SelectedRangeIndex;
            AgeGroup = user.AgeGroup;
            CreationSource = user.CreationSource;
            CompletedOnboarding = user.CompletedOnboarding;
            LearningGoals = user.LearningGoals;
            LastCertificationPopupVisit = user.LastCertificationPopupVisit;
            LastLinkedInPopupVisit = user.LastLinkedInPopupVisit;
            HasLinkedInAccount = user.HasLinkedInAccount;
            ForceToBasic = user.ForceToBasic;
            IsTeacher = user.IsTeacher;
            LastIranianPaymentVisitOnLaunch = user.LastIranianPaymentVisitOnLaunch;
            LastReminderTimesVisitOnLaunch = user.LastReminderTimesVisitOnLaunch;
            LastMembershipVisitOnLaunch = user.LastMembershipVisitOnLaunch;
            ReminderTimesVisitCount = user.ReminderTimesVisitCount;
            NextSecondaryEmailPopupVisit = user.NextSecondaryEmailPopupVisit;
            AchievedMilestones = user.AchievedMilestones;
            ShowFirstLessonPopUp = user.ShowFirstLessonPopUp;
            FirebaseAnalyticsConsentShown = user.FirebaseAnalyticsConsentShown;
            IsHybrid = user.IsHybrid;
            AgeType = user.AgeType;
            CompletedIntro = user.CompletedIntro;
            ExampleTypes = user.ExampleTypes;
            CompletedAssessment = user.CompletedAssessment;
            LargeText = user.LargeText;
            EverSubscribed = user.EverSubscribed;
            Junior = user.Junior;
            GameResults = user.GameResults;
            RatingPopUpShowCount = user.RatingPopUpShowCount;
            RatingPopUpShowNextVisit = user.RatingPopUpShowNextVisit;
            QuoteTranslationRequests = user.QuoteTranslationRequests;
            LastSeenSubjects = user.LastSeenSubjects;
            ShowPersonaliseNotification = user.ShowPersonaliseNotification;

            if (DateAdded < DateTime.MinValue) DateAdded = DateTime.Now;

            // A DateAdded earlier than BigBangs.Default is raised to it. This includes DateTime's
            // default value, which a record saved without a join date carries.
            if (DateAdded < BigBangs.Default) DateAdded = BigBangs.Default;
        }

        /// <summary>
        /// Compares local calendar dates, matching DateAdded's default of local time.
        /// </summary>
        public bool IsRegisteredToday() => DateAdded.Date == DateTime.Today;

        public DateTime LastTimeRatePopupShowedUp { get; set; }
        public string LastVersionRatePopupShowedUp { get; set; }
        public int DateAddedEpoc { get; set; }

        /// <summary>
        /// Stored in JSON under the name SelectedRange.
        /// </summary>
        [JsonProperty("SelectedRange")] public int SelectedRangeIndex { get; set; }

        public DateTime? FreeAccessStarted { get; set; }

        [Obsolete]
        public DateTime? SubscriptionExpiry { get; set; } // kept for compatibility
        [Obsolete]
        public string SubscriptionType { get; set; } = nameof(SubscriptionPlan.Pro); // kept for compatibility
        [Obsolete]
        public string VoucherCode { get; set; }
        [Obsolete]
        public string[] SubscriptionTokens { get; set; }

        /// <summary>
        /// Defaults to every ExampleType except News, joined with commas.
        /// </summary>
        public string Examples { get; set; } = System.FastEnum<ExampleType>.All.Except(ExampleType.News).ToString(",");
        public string ChallengeTypes { get; set; } = System.FastEnum<ChallengeType>.AsString();
        /// <summary>
        /// Reference dates; Default is the lower bound the copy constructor applies to DateAdded.
        /// </summary>
        struct BigBangs
        {
            public static readonly DateTime Default = new DateTime(2019, 11, 1);
            public static readonly DateTime NewVersion = new DateTime(2021, 12, 6);
        }

        public DateTime? ShareProgramStarted { get; set; }

        public string Avatar { get; set; }

        public int SchemaVersion { get; set; }

        public DateTime? LastDeleteRequested { get; set; }
        public int TranslationRequests { get; set; }
        public int QuoteTranslationRequests { get; set; }
        public int RatingPopUpShowCount { get; set; }
        public DateTime RatingPopUpShowNextVisit { get; set; }
        public bool ShowPersonaliseNotification { get; set; }

        /// <summary>
        /// Names of the subjects the user opened, '|'-separated, the latest first.
        /// </summary>
        public string LastSeenSubjects { get; set; }
        /// <summary>
        /// True only when Email ends with one of two fixed domains, ignoring case; an empty email
        /// returns false before either check runs.
        /// </summary>
        public bool IsOfficialDomain()
        {
            if (Email.IsEmpty()) return false;

            return Email.EndsWith("@learner-hub.example", StringComparison.OrdinalIgnoreCase)
                || Email.EndsWith("@studio-team.example", StringComparison.OrdinalIgnoreCase);
        }

        public string AgeGroup { get; set; }

        public bool IsChild => Is(Domain.AgeGroup.Child) ?? true; // Assume younger for everyone to be safe, unless specified.
        public bool IsTeenager => Is(Domain.AgeGroup.Teenager) ?? false;
        public bool IsAdult => Is(Domain.AgeGroup.Adult) ?? false;

        /// <summary>
        /// Returns null when no age group is known, so each caller chooses its own default: IsChild
        /// treats unknown as true, IsTeenager and IsAdult as false. If a birth year exists but
        /// AgeGroup is null, the group is computed and stored on first use. The match against the
        /// enum name ignores case.
        /// </summary>
        bool? Is(AgeGroup group)
        {
            if (Age.HasValue && AgeGroup == null)
                AgeGroup = GetAgeGroup().ToStringOrEmpty();

            return AgeGroup?.Equals(group.ToStringOrEmpty(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Under 12 gives Child, 12 to 17 Teenager, and anything else Adult. A null Age also gives
        /// Adult, because lifted comparisons with null are false. For example, Age 12 gives
        /// Teenager and Age 18 gives Adult.
        /// </summary>
        AgeGroup GetAgeGroup()
        {
            if (Age < 12) return Domain.AgeGroup.Child;
            if (Age < 18) return Domain.AgeGroup.Teenager;
            return Domain.AgeGroup.Adult;
        }

        public string CreationSource { get; set; }

        public bool CompletedOnboarding { get; set; }

        public string LearningGoals { get; set; }
        public string AchievedMilestones { get; set; }

        /// <summary>
        /// Compares with the sentinel, so a stored goal of exactly 9 minutes also counts as unset.
        /// </summary>
        public bool ShouldSetDailyGoal() => GoalMinsPerDay == UnsetGoalMinsPerDay;

        bool IsNewerThan(DateTime date) => DateAdded > date;

        public string RecordedEventsString { get; set; }
        public string ShownGuidesString { get; set; }
        public string HeartsString { get; set; }
        public string RecentSearches { get; set; }


        /// <summary>
        /// Parses '|'-separated ids, where an item 'a-b' expands to every id from a to b inclusive.
        /// For example, '3|5-7|5' yields 3, 5, 6, 7 once duplicates are removed. Null text is
        /// treated as empty.
        /// </summary>
        public static IEnumerable<int> ExtractIds(string text)
        {
            var result = new List<int>();

            foreach (var i in text.OrEmpty().Split('|').Trim())
            {
                // An item containing '♦' is skipped; the other items are still parsed.
                if (i.Contains("♦")) continue;

                if (i.Contains("-")) // Range block
                {
                    var start = i.Split('-')[0].FastToInt();
                    var end = i.Split('-')[1].FastToInt();
                    // The count is end - start + 1, so '5-7' adds 5, 6, 7, and '5-4' adds nothing.
                    // An end more than one below start gives a negative count, and
                    // Enumerable.Range throws.
                    result.AddRange(Enumerable.Range(start, (1 + end) - start));
                }
                else result.Add(i.FastToInt());
            }

            return result.Distinct();
        }

        /// <summary>
        /// Reads the option by its enum name first. Otherwise it maps the older names NoImage to
        /// Nothing and GeneralArt to Image, and any other unrecognised text to VideoOrImage. Writes
        /// the enum name back.
        /// </summary>
        private class CardBackgroundConverter : Newtonsoft.Json.JsonConverter<CardBackgroundOption>
        {
            public override CardBackgroundOption ReadJson(JsonReader reader, Type objectType, CardBackgroundOption existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                var value = reader.Value.ToStringOrEmpty();
                var result = value.TryParseAs<CardBackgroundOption>();
                if (result != null) return result.Value;

                switch (value)
                {
                    case "NoImage": return CardBackgroundOption.Nothing;
                    case "GeneralArt": return CardBackgroundOption.Image;
                    default: return CardBackgroundOption.VideoOrImage;
                }
            }

            public override void WriteJson(JsonWriter writer, CardBackgroundOption value, JsonSerializer serializer)
            {
                writer.WriteValue(value.ToString());
            }
        }

        /// <summary>
        /// Turns the raw InstallAttribution into '|'-joined key=value pairs with standard keys.
        /// Empty input and one fixed placeholder value give null. A format that matches neither
        /// prefix is logged, and an empty string is returned because the dictionary stays empty.
        /// </summary>
        public string GetStandardisedAttribution()
        {
            if (InstallAttribution.IsEmpty()) return null;
            if (InstallAttribution == "iad-attribution={ Key = iad-attribution, Value = false }") return null;

            var d = new Dictionary<string, string>();

            if (InstallAttribution.StartsWith("referrerUrl="))
            {
                // The text after the prefix is split into '|' items and each item on '=', keeping
                // the first and last parts; a repeated key makes ToDictionary throw. For example,
                // 'referrerUrl=utm_source=abc|utm_medium=cpc' gives source=abc and medium=cpc.
                var result = InstallAttribution.TrimStart("referrerUrl=").Split('|').Select(v => v.Split('=')).ToDictionary(v => v.First(), v => v.Last());

                d["source"] = result.GetOrDefault("utm_source");
                d["medium"] = result.GetOrDefault("utm_medium");

                // These overrides run after the utm values are read, so a click-id marker or the
                // '|youtubeads|' marker replaces any utm_source.
                if (InstallAttribution.ContainsAny(new[] { "gclid", "pcampaignid" }, true))
                    d["source"] = "google-ad";

                if (InstallAttribution.Contains("|youtubeads|"))
                    d["source"] = "youtubead";
            }
            else if (InstallAttribution.StartsWith("iad-purchase-date={ Key ="))
            {
                // Each '|' item is split on '='; the first part is the key, and the rest is
                // rejoined with '=' before the text between ', Value =' and '}' is kept and
                // trimmed. So an item shaped like 'k={ Key = k, Value = v }' maps k to v.
                var result = InstallAttribution.Split('|').Select(v => v.Split('=')).ToDictionary(v => v[0], v => v.ExceptFirst(1).ToString("=").Substring(", Value =", "}").Trim());
                d["source"] = "apple-search-ad";

                d["ad-keyword"] = result.GetOrDefault("iad-keyword");
                d["ad-group"] = result.GetOrDefault("iad-adgroup-name");
                d["ad-campaign"] = result.GetOrDefault("iad-campaign-name");
                d["ad-match"] = result.GetOrDefault("iad-keyword-matchtype");
                d["location"] = result.GetOrDefault("iad-country-or-region");
            }
            else Log.For(this).LogError("Attribution not recognised: " + InstallAttribution);
            // Pairs with empty values are dropped before joining, so fields missing from the input
            // leave no key behind.
            return d.Where(v=>v.Value.HasValue()).Select(x=>x.Key + "=" + x.Value).ToString("|");
        }

        /// <summary>
        /// Returns 'us' only when the first '-' segment of Voice, lower-cased, is 'us'. An empty
        /// Voice, a Voice of just '-', any other segment or any exception gives 'gb'. For example,
        /// 'us-1' gives 'us', while 'en-US' gives 'gb' because only the first segment is checked.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Pending>")]
        public string GetAccent()
        {
            try
            {
                var result = Voice.OrEmpty().Unless("-").Or("gb").Split('-').Trim().First().ToLower();
                if (result == "us") return result;
                return "gb";
            }
            catch (Exception)
            {
                return "gb";
            }
        }

        /// <summary>
        /// Keeps SelectedRangeIndex in step by taking the level's recommended range; assigning
        /// LanguageLevel directly leaves the range unchanged.
        /// </summary>
        public void SetLanguageLevel(LanguageLevel languageLevel)
        {
            LanguageLevel = languageLevel;
            SelectedRangeIndex = languageLevel.RecommendedRangeIndex();
        }

        public Purchase[] Purchases { get; set; }

        /// <summary>
        /// Sums the Details of ChatCredit purchases parsed as integers. A null Purchases array
        /// counts as empty, and Details that are not numeric add 0.
        /// </summary>
        public int GetTotalPurchasedChatCredit()
            => Purchases.OrEmpty().Where(x => x.Product == nameof(Products.ChatCredit)).Sum(x => x.Details.TryParseAs<int>() ?? 0);

        public struct Purchase
        {
            public string Token { get; set; }
            /// <summary>
            /// The purchase time as UTC ticks.
            /// </summary>
            public long PurchaseUtcTicks { get; set; }
            public string Product { get; set; }
            public string Details { get; set; }
            public string Amount { get; set; }
        }
    }
}
