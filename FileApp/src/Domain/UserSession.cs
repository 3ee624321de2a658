/*
 * Holds the signed-in user for the whole app along with everything tied to that session: loading a
 * user file, deleting the session and logging out, and storing install-referrer details in the
 * user's attribution field. Current throws until it has been set, so members that read it depend
 * on Load having run first. Attribution is asynchronous: LoadInstallAttribution opens a
 * connection, the listener raises an event once the service reports success, and the handler reads
 * the referrer details, stores them and closes the connection.
 */
using Com.Android.Installreferrer.Api;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolveRio;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

namespace Domain
{
    static class UserSession
    {
        /// <summary>
        /// Turns the Java callback into an AsyncEvent. Only the Ok response raises it; the other
        /// listed codes are logged, and codes not listed do nothing.
        /// </summary>
        class InstallReferrerStateListener : Java.Lang.Object, IInstallReferrerStateListener
        {
            public readonly AsyncEvent OnConnectionEstablished = new();

            public void OnInstallReferrerServiceDisconnected() => Log.For(this)
                .Error("InstallReferer is disconnected!");

            public void OnInstallReferrerSetupFinished(int responseCode)
            {
                switch (responseCode)
                {
                    case InstallReferrerClient.InstallReferrerResponse.Ok:
                        Log.For(this).Debug("Connection established.");
                        OnConnectionEstablished.Raise();
                        break;
                    case InstallReferrerClient.InstallReferrerResponse.FeatureNotSupported:
                        Log.For(this).Error("API not available on the current Play Store app.");
                        break;
                    case InstallReferrerClient.InstallReferrerResponse.ServiceUnavailable:
                        Log.For(this).Error("Connection couldn't be established.");
                        break;
                    case InstallReferrerClient.InstallReferrerResponse.DeveloperError:
                        Log.For(this).Error("General errors caused by incorrect usage.");
                        break;
                    case InstallReferrerClient.InstallReferrerResponse.ServiceDisconnected:
                        Log.For(this).Error("Play Store service is not connected now - potentially transient state.");
                        break;
                }
            }
        }
        /// <summary>
        /// Kept between calls, so a retry reuses the same client instead of building a new one.
        /// </summary>
        static InstallReferrerClient ReferrerClient;

        public static void LoadInstallAttribution()
        {
            try
            {
                // Any exception in this block is swallowed, which leaves the attribution unset.
                ReferrerClient ??= InstallReferrerClient.NewBuilder(Zebble.UIRuntime.CurrentActivity).Build();

                var referrerListener = new InstallReferrerStateListener();
                referrerListener.OnConnectionEstablished.Handle(OnInstallReferrerConnectionEstablished);

                ReferrerClient.StartConnection(referrerListener);
            }
            catch { }
        }

        static Task OnInstallReferrerConnectionEstablished()
        {
            try
            {
                // If the client is not ready, the connection sequence starts again instead of
                // reading data. The new listener calls back here once it succeeds.
                if (!ReferrerClient.IsReady)
                {
                    LoadInstallAttribution();
                    return Task.CompletedTask;
                }

                var data = ReferrerClient.InstallReferrer;

                var referrerUrl = data.InstallReferrer;
                var installOnPhoneTime = data.ReferrerClickTimestampSeconds;
                var installOnAppTime = data.InstallBeginTimestampSeconds;
                var isExperiencedInstantlyviaGooglePlay = data.GooglePlayInstantParam;
                var installVersion = data.InstallVersion;

                var attributes = new Dictionary<string, string>
                {
                    ["referrerUrl"] = referrerUrl,
                    ["referrerClickTime"] = installOnPhoneTime.ToString(),
                    ["appInstallTime"] = installOnAppTime.ToString(),
                    ["instantExperienceLaunched"] = isExperiencedInstantlyviaGooglePlay.ToString(),
                    ["installVersion"] = installVersion
                };

                // Pairs are joined as key=value separated by "|", for example
                // "referrerUrl=...|referrerClickTime=0|...".
                OnAttributionLoaded("" + attributes.Select(v => v.Key + "=" + v.Value).ToString("|"));
            }
            catch { }

            // Reached after success and after any swallowed error, so the connection is closed in
            // both cases. On the not-ready path it stays open for the retry.
            ReferrerClient.EndConnection();

            return Task.CompletedTask;
        }

        static void OnAttributionLoaded(string data)
        {
            // Empty data or an unchanged value leaves the user untouched, so the user's setter
            // runs only on a real change.
            if (data.IsEmpty()) return;

            if (data == Current.InstallAttribution) return;

            Current.InstallAttribution = data;
        }

        internal static readonly Bindable<bool> AutoPronounce;

        static User current;

        static UserSession()
        {
            AutoPronounce = new Bindable<bool>();
            // The handler is wired once for the whole process, so AutoPronounce follows every
            // later change that User raises. Load sets the starting value directly.
            User.AutoPronounceChanged += x => AutoPronounce.Set(x);
        }

        public static User Current
        {
            get => current ?? throw new Exception("No user session has been loaded.");
            set
            {
                current = value;
                // Setting a user also pushes its casing preference into Word. A null value cannot
                // be set, because reading its Casing would throw.
                Word.DesiredCasing = current.Casing;
            }
        }

        public static bool IsRegistered() => Current.Email.HasValue();

        public static UserKnowledge Knowledge => Current.Knowledge;

        public static DailyPoints DailySeconds => Current.DailySeconds;

        /// <summary>
        /// The user file is uploaded first; if that fails, the error is shown and nothing is
        /// deleted. The save URL call that follows is best effort with a one-second timeout. After
        /// it, local caches are wiped, the store is initialized again and billing is refreshed with
        /// Current as it then stands.
        /// </summary>
        public static async Task DeleteSession()
        {
            try
            {
                await UserFileStore.Upload(false);
            }
            catch (Exception ex)
            {
                DialogViewModel.Current.Toast(ex.Message, true);
                return;
            }

            try
            {
                var url = UrlDiscovery.GetSaveUrl();
                await Zebble.Device.Network.HttpClient(url, 1.Seconds())
                    .GetAsync(url);
            }
            catch { }

            await UserFileStore.Delete();
            await FriendsService.Current.DeleteCache();
            await NearbyService.Current.DeleteCache();
            await UserFileStore.Initialize();
            await BillingContext.Current.Refresh(Current.ToBillingUser());
        }

        public static async Task Logout()
        {
            // DeleteSession returns normally even when its upload fails, so the local deletions
            // below still run in that case.
            Analytics.Record("Logout");
            await DeleteSession();
            Translation.DeleteTranslationFiles();
            Recently.DeleteAll();
            DailyStat.DeleteAll();
            Personalization.ClearLikedStuff();
            await UserFileStore.TryDeleteOlderVersions();
        }

        public static async Task Load(UserFile userFile)
        {
            // Current is set first so that SetPlatformInfo and every later step can read it.
            Current = userFile.ToUser();
            SetPlatformInfo();

            // Language, translations, then friend and nearby lists load in that order in the
            // background; Load does not wait for them.
            Thread.Pool.RunOnNewThread(async () =>
            {
                await UiLanguage.Load();
                await Translation.LoadTranslations();
                await FriendsService.Current.Refresh();
                await NearbyService.Current.Refresh();
            });

            if (Current.IsExperienced()) Session.DismissAllGuides = true;

            AutoPronounce.Set(Current.AutoPronounce);

            Current.RaiseThemeChanged();
            // The country is looked up in the background only when it is empty, and an empty
            // lookup result keeps the existing value.
            if (Current.Country.IsEmpty()) Thread.Pool.RunOnNewThread(SetCountry);

            Knowledge.Unclutter();
        }

        static void SetPlatformInfo()
        {
            Current.Platform = Session.Platform;
            Current.HardwareInfo = Session.HardwareModel;
            Current.AppVersion = Session.AppVersion;
        }

        static async Task SetCountry()
        {
            var code = await Country.GetCountryCode().ConfigureAwait(false);

            Current.Set(c => c.Country = code.Or(c.Country));
        }

        public static void CompactData()
        {
            // Clears the stored action history and recorded events to shrink the user data.
            Current.Actions.Clear();
            Current.RecordedEventsString = "";
        }
    }
}
