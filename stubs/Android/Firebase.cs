// Stand-in for Firebase Analytics and Firebase Crashlytics: nothing is sent anywhere; what the app
// asked is recorded.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics Instance = new();

        /// <summary>Every call the app made, as "Method: arguments", in order.</summary>
        public static readonly List<string> Calls = new();

        FirebaseAnalytics() { }

        public static FirebaseAnalytics GetInstance(Context context) => Instance;

        static void Record(string call)
        {
            lock (Calls) Calls.Add(call);
        }

        public void SetAnalyticsCollectionEnabled(bool enabled) => Record($"SetAnalyticsCollectionEnabled: {enabled}");

        public void SetUserId(string id) => Record($"SetUserId: {id}");

        public void SetUserProperty(string name, string value) => Record($"SetUserProperty: {name}={value}");

        public void SetConsent(IDictionary<ConsentType, ConsentStatus> consentSettings)
        {
            foreach (var item in consentSettings) Record($"SetConsent: {item.Key}={item.Value}");
        }

        public void LogEvent(string name, Bundle parameters)
        {
            var text = new List<string>();
            foreach (var key in parameters?.KeySet() ?? Array.Empty<string>()) text.Add(key + "=" + parameters.GetString(key));
            Record($"LogEvent: {name} {string.Join(", ", text)}");
        }

        public enum ConsentType { AdStorage, AnalyticsStorage, AdUserData, AdPersonalization }

        public enum ConsentStatus { Granted, Denied }
    }
}

namespace Firebase.Crashlytics
{
    public sealed class FirebaseCrashlytics : Java.Lang.Object
    {
        public static FirebaseCrashlytics Instance { get; } = new();

        /// <summary>The exceptions the app reported, in order.</summary>
        public static readonly List<Exception> Recorded = new();

        FirebaseCrashlytics() { }

        public bool CollectionEnabled { get; private set; }

        /// <summary>
        /// In this stub a null argument turns collection off, whereas Crashlytics takes null as
        /// clearing the override and falls back to the manifest setting.
        /// </summary>
        public void SetCrashlyticsCollectionEnabled(Java.Lang.Boolean enabled) => CollectionEnabled = enabled?.Value == true;

        public void RecordException(Exception throwable)
        {
            lock (Recorded) Recorded.Add(throwable);
        }
    }
}
