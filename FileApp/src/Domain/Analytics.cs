/*
 * Sends the app's analytics to Firebase Analytics on Android and keeps the named stages that
 * events are grouped under. Configure and UpdateConsent set up the user and their consents, and
 * DoLogEvent is the single place where an event reaches Firebase. Scoped events go through Record,
 * then DoRecord, which builds the event from the current user session, notes one-time stages in
 * the session, logs it and may also queue it or add it to the user's action log. RecordABTest then
 * logs extra copies of the same action for each A/B test that tracks it. Each Firebase call
 * catches and logs its own errors, so analytics failures never reach the caller.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Firebase.Analytics;
using Olive;
using Zebble;

namespace Domain
{
    static partial class Analytics
    {
        /// <summary>
        /// Unlike the bare stages below, this one is built with a predicate on the user and an
        /// abbreviation, which RecordABTest uses as the prefix of the combined test event name.
        /// </summary>
        public static readonly AnalyticsStage Onboarding = new AnalyticsStage("v2_onboarding", x => x.Email.IsEmpty() || x.IsRegisteredToday(), personalize: true, custom_name: true, basic_params: true, abbreviation: "onb");
        public static readonly AnalyticsStage HeartConcept = new("Heart");
        public static readonly AnalyticsStage Progress = new("Progress");
        public static readonly AnalyticsStage Discover = new("Discover");
        public static readonly AnalyticsStage Personalization = new("Personalization");
        public static readonly AnalyticsStage Navigation = new("Navigation");
        public static readonly AnalyticsStage App = new("App");
        public static readonly AnalyticsStage ChatBot = new("ChatBot");
        public static readonly AnalyticsStage Settings = new("Settings");
        public static readonly AnalyticsStage Features = new("Feature");
        public static readonly AnalyticsStage Login = new("Login");
        public static readonly AnalyticsStage Billing = new("Billing");
        /// <summary>
        /// The stage indexer turns the Personalization stage into a scope named "Favorite", and
        /// scopes are what Record and DoRecord take.
        /// </summary>
        public static readonly AnalyticsScope PersonalizationScope = Personalization["Favorite"];
        public static readonly AnalyticsStage ABTesting = new("ab_test", personalize: true, custom_name: true);
        public static readonly AnalyticsStage Purchase = new AnalyticsStage("Purchase", x => x.Email.HasValue() && !UserSession.HasPro(), personalize: false, custom_name: true, basic_params: true, abbreviation: "prc");
        public static readonly AnalyticsStage Time = new("Time", personalize: true, custom_name: true, basic_params: true);

        /// <summary>
        /// Sets the Firebase user ID and then the properties from UserProperties. Any exception is
        /// logged rather than thrown, so a failed setup does not stop session loading.
        /// </summary>
        public static void Configure(UserFile file)
        {
            try
            {
                var analytics = FirebaseAnalytics.GetInstance(UIRuntime.CurrentActivity);
                analytics.SetUserId(file.UserId);

                UserProperties(file).Do(prop => analytics.SetUserProperty(prop.Key, prop.Value));
            }
            catch (System.Exception ex)
            {
                Log.For(typeof(Analysis)).Error(ex, "Failed to configure analytics.");
            }
        }

        public static void UpdateConsent(bool analyticsStorage, bool adStorage, bool adUserData, bool adPersonalization)
        {
            // Maps each flag to Granted when true and to Denied when false.
            FirebaseAnalytics.ConsentStatus Status(bool value) => value ? FirebaseAnalytics.ConsentStatus.Granted : FirebaseAnalytics.ConsentStatus.Denied;

            try
            {
                var analytics = FirebaseAnalytics.GetInstance(UIRuntime.CurrentActivity);
                // All four consents are sent.
                var dic = new Dictionary<FirebaseAnalytics.ConsentType, FirebaseAnalytics.ConsentStatus>
                {
                    [FirebaseAnalytics.ConsentType.AnalyticsStorage] = Status(analyticsStorage),
                    [FirebaseAnalytics.ConsentType.AdStorage] = Status(adStorage),
                    [FirebaseAnalytics.ConsentType.AdUserData] = Status(adUserData),
                    [FirebaseAnalytics.ConsentType.AdPersonalization] = Status(adPersonalization)
                };

                analytics.SetConsent(dic);
            }
            catch (System.Exception ex)
            {
                Log.For(typeof(Analysis)).Error(ex, "Failed to update consents.");
            }
        }

        /// <summary>
        /// Logs an event of the given name, with no parameters.
        /// </summary>
        public static void LogEvent(string name) => DoLogEvent(AnalyticsEvent.Create(default, null, null, null, custom_name: name));

        /// <summary>
        /// Copies every parameter into an Android Bundle as a string, so null values become empty
        /// strings and a null parameter collection gives an empty bundle.
        /// </summary>
        public static void DoLogEvent(AnalyticsEvent @event)
        {
            try
            {
                var parameters = new Bundle();

                foreach (var parameter in @event.Parameters.OrEmpty())
                    parameters.PutString(parameter.Key, parameter.Value.ToStringOrEmpty());

                var analytics = FirebaseAnalytics.GetInstance(UIRuntime.CurrentActivity);
                analytics.LogEvent(@event.Name, parameters);
            }
            catch (System.Exception ex)
            {
                Log.For(typeof(Analysis)).Error(ex, "Failed to log an event.");
            }
        }

        /// <summary>
        /// Supplies the three user properties that Configure sends to Firebase, keyed by the names
        /// Firebase will show.
        /// </summary>
        public static Dictionary<string, string> UserProperties(UserFile file) => new()
        {
            { "user_email", file.Email },
            { "app_version", file.AppVersion },
            { "platform", file.Platform },
        };

        /// <summary>
        /// Builds a new array on every read, holding only the two stages whose names
        /// ConvertToTrackName rewrites.
        /// </summary>
        static AnalyticsStage[] TrackableStages => new[] { Onboarding, Purchase };

        /// <summary>
        /// Replaces each trackable stage's lower-cased Name with its lower-cased TrackName. The
        /// match is case-sensitive, so "purchase_done" is rewritten but "Purchase_done" is not.
        /// </summary>
        public static string ConvertToTrackName(string event_name)
        {
            TrackableStages.Do(x => event_name = event_name.Replace(x.Name.ToLower(), x.TrackName.ToLower()));

            return event_name;
        }

        public static void Tapped(TextView item, string @object = null) => Tapped(item?.Text, @object);

        public static void Tapped(string text, string @object = null) => Record(action: text, @object);

        /// <summary>
        /// Records a user action against the current page's type name. For a PopUp it uses the
        /// pop-up's first generic argument instead, so the hosted page is named and not the pop-up
        /// wrapper.
        /// </summary>
        public static void Record(string action, string @object = null)
        {
            var pageType = Nav.CurrentPage?.GetType();

            if (pageType.IsA<PopUp>())
                pageType = pageType?.GetGenericArguments().FirstOrDefault();

            var page = pageType?.GetProgrammingName();

            UserSession.Current.RecordAction(page, action, @object);
        }

        public static void Record(this AnalyticsScope @this, string action, object @params = null)
        {
            var @event = DoRecord(@this, action, @params);
            RecordABTest(@event, @this, action);
        }

        /// <summary>
        /// Logs nothing unless the main event was recorded and at least one distinct track applies.
        /// If so, it logs a plain ABTest event and then one event for each track.
        /// </summary>
        static void RecordABTest(this AnalyticsEvent? @event, AnalyticsScope @this, string action)
        {
            if (!@event.HasValue) return;
            var tracks = ABTests.Trackables(@this, action).Distinct();
            if (tracks.None()) return;

            DoRecord(scope: @this, action, null, new ABTest());

            tracks.Do(track => DoRecord(scope: @this, action, null, track));
            // With more than one track, one extra event is named after the whole combination. Each
            // track becomes lower-case ID plus option with every "0" removed, and the parts are
            // de-duplicated, sorted and placed after the abbreviation prefix. For example, IDs
            // "T1"/"T20" with options "A"/"B" give "t1a" and "t2b", which becomes "prc_t1at2b".
            if (tracks?.Count() > 1)
            {
                var custom_name = tracks.Select(x => $"{x.ID}{x.Option}".ToLower().Replace("0", ""))
                    .Distinct().OrderBy(x => x)
                    .Prepend($"{@event?.AbbreviationName}_").ToString("");

                DoRecord(scope: @this, action, null, null, custom_name);
            }
        }

        /// <summary>
        /// Records an event in this scope with an empty action and a caller-given name. The A/B
        /// test events are not logged here.
        /// </summary>
        public static AnalyticsEvent? DoCustomRecord(this AnalyticsScope @this, string custom_name)
        {
            return DoRecord(@this, "", custom_name: custom_name);
        }

        /// <summary>
        /// Asks the scope for an event built from the current user. A null result means nothing is
        /// logged. Exceptions are caught only when no debugger is attached, so under a debugger
        /// they still surface.
        /// </summary>
        static AnalyticsEvent? DoRecord(this AnalyticsScope scope, string action, object @params = null, ABTest track = null, string custom_name = null)
        {
            AnalyticsEvent? result = default;
            try
            {
                result = scope.GetEvent(user: UserSession.Current, action, @params, track, custom_name);
            }
            catch (System.Exception ex) when (!System.Diagnostics.Debugger.IsAttached)
            {
                Log.For(typeof(Analytics)).Error(ex, "Failed to record an event.");
            }

            if (!result.HasValue) return default;

            // For one-time stages, adds the event name to the session's "|"-separated list with
            // empty and repeated entries removed. For example, "a||b" plus "a" is stored as "a|b".
            if (scope.Stage.JustOnce)
            {
                UserSession.Current.RecordedEventsString = UserSession.Current.RecordedEventsString.OrEmpty()
                    .Split("|").Append(result.Value.Name)
                    .Except(x => x.IsEmpty()).Distinct().ToString("|");
            }
            DoLogEvent(result.Value);
            // Passes the event name to the page-level Record overload, so it is also stored as a
            // user action.
            if (scope.Stage.UserActionLog) Record(result.Value.Name);

            if (scope.Stage.BigQueryLog)
            {
                // The queue message is started with RunInParallel and not awaited, so slow sending
                // does not hold up the caller.
                new AnalyticsEventQueueMessage(result.Value).Send().RunInParallel();
            }

            return result;
        }
    }
}
