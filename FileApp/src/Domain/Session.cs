/*
 * Holds the process-wide state of the signed-in user: the loaded user, the Pro flag, theme and
 * pronunciation bindables, the badge count and device details. Load must run first, because
 * Current throws until a user is set and most other members read it. Load sets up analytics, sets
 * the user, fills in platform info and starts background loads. DeleteSession and Logout upload
 * the user file before deleting anything local. The session also reads Play install-referrer data
 * once, compares it with the stored value and reports it only when it has changed. Network helpers
 * and KeepRunning give polling loops that run in the background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Android.Installreferrer.Api;
using Android.OS;
using Android.Runtime;
using Firebase.Analytics;
using Firebase.Crashlytics;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Device;
using static Domain.Analytics;

namespace Domain
{
    class Session
    {
        public static readonly Bindable<bool> Pro = new();
        static User current;
        /// <summary>
        /// Throws until a user is loaded. Setting it also applies the user's casing to words, so
        /// the value must not be null.
        /// </summary>
        internal static User Current
        {
            get => current ?? throw new CriticalConcurrencyException("No user session has been loaded.");
            set
            {
                current = value;
                Word.DesiredCasing = current.Casing;
            }
        }

        /// <summary>
        /// Null until UpdateBadge first runs, and that first run is what hooks up the badge update.
        /// </summary>
        public static int? BadgeNumber;
        public static int ScreenWidth, ScreenHeight;
        public static float ScreenDensity = 1;
        public static string HardwareModel, Platform, OsVersion, AppVersion;
        public static string StoreTitle;
        public static bool DismissAllGuides;

        static InstallReferrerClient ReferrerClient;
        static IInstallReferrerStateListener Listener;

        /// <summary>
        /// Builds the referrer client and listener only once and then starts a connection. Any
        /// error is swallowed, because attribution is optional.
        /// </summary>
        public static void LoadInstallAttribution()
        {
            try
            {
                ReferrerClient ??= InstallReferrerClient.NewBuilder(UIRuntime.CurrentActivity)?.Build();
                Listener ??= new InstallReferrerStateListener().Set(x => x.OnConnectionEstablished.Handle(OnInstallReferrerConnectionEstablished));
                ReferrerClient?.StartConnection(Listener);
            }
            catch
            {
            }
        }

        class InstallReferrerStateListener : Java.Lang.Object, IInstallReferrerStateListener
        {
            public readonly AsyncEvent OnConnectionEstablished = new();
            public void OnInstallReferrerServiceDisconnected() => Log.For(this).Error("InstallReferrer is disconnected!");

            /// <summary>
            /// Only the Ok response raises OnConnectionEstablished. Every other response is just
            /// logged, so attribution is not read.
            /// </summary>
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

        static void OnInstallReferrerConnectionEstablished()
        {
            try
            {
                // If the client is not ready, or no referrer details are returned, the connection
                // is started again instead of reading data.
                if (ReferrerClient?.IsReady != true)
                {
                    LoadInstallAttribution();
                    return;
                }

                var details = ReferrerClient.InstallReferrer;
                if (details == null)
                {
                    LoadInstallAttribution();
                    return;
                }

                OnAttributionLoaded(new()
                {
                    { "referrerUrl", details.InstallReferrer.Or("none") },
                    { "referrerClickTime", details.ReferrerClickTimestampSeconds.ToString() },
                    { "appInstallTime", details.InstallBeginTimestampSeconds.ToString() },
                    { "instantExperienceLaunched", details.GooglePlayInstantParam.ToString() },
                });
            }
            finally
            {
                // Ends the connection whichever path was taken above.
                ReferrerClient?.EndConnection();
            }
        }

        /// <summary>
        /// Does nothing when the count is unchanged. On the first call it hooks Apply to the app
        /// going into the background and to the app stopping. Because BadgeNumber is no longer null
        /// after that, the hooks are added only once, and Apply reads the latest count when it
        /// runs.
        /// </summary>
        public static void UpdateBadge(int due)
        {
            if (BadgeNumber == due) return;

            if (!BadgeNumber.HasValue)
            {
                Zebble.Device.App.WentIntoBackground += Apply;
                Zebble.Device.App.Stopping += Apply;
                void Apply()
                {
                    try
                    {
                        if (BadgeNumber == 0) LocalNotification.RemoveBadgeCount();
                        else if (BadgeNumber > 0) LocalNotification.UpdateBadgeCount(BadgeNumber.Value);
                    }
                    catch { }
                }
            }

            // Negative counts are stored as 0, so a due of -3 makes Apply remove the badge.
            BadgeNumber = due.LimitMin(0);
        }

        public static readonly AsyncEvent RefreshedUI = new();

        /// <summary>
        /// Drops the cached pages, so that each is built anew with the current state when next opened.
        /// </summary>
        public static Task ClearCache()
        {
            Nav.DisposeCache();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Has the open views refresh themselves; with clearCache the cached pages are dropped first.
        /// </summary>
        public static async Task RefreshUI(bool clearCache)
        {
            if (clearCache) await ClearCache();
            await RefreshedUI.Raise();
        }

        /// <summary>
        /// Derived from IsLight, so only IsLight needs to be set.
        /// </summary>
        public static Bindable<bool> IsDark => IsLight.Get(x => !x);
        public static readonly Bindable<bool> IsLight = new();
        public static readonly Bindable<bool> AutoPronounce = new();
        public static readonly Bindable<bool> SmallDevice = new();

        /// <summary>
        /// Keeps a reference to each polling task started by KeepRunning.
        /// </summary>
        static List<Task> NeverEndingTasks = new();

        /// <summary>
        /// Copies every later change to the user's auto-pronounce setting into the AutoPronounce
        /// bindable.
        /// </summary>
        static Session() => User.AutoPronounceChanged += x => AutoPronounce.Set(x);

        /// <summary>
        /// Subscribes to restore and purchase events and then reads the status at once, so Pro is
        /// correct before any event fires.
        /// </summary>
        public static void SetProStatus()
        {
            Zebble.Billing.BillingContext.SubscriptionRestored.Handle(RefreshBilling);
            Zebble.Billing.BillingContext.SubscriptionPurchased.Handle(RefreshBilling);
            RefreshBilling();
        }

        static void RefreshBilling() => Pro.Set(Zebble.Billing.BillingContext.Current.HasPro());

        /// <summary>
        /// Analytics is configured from the file before Current is set. Current must be set before
        /// FixData and SetPlatformInfo, which both read it.
        /// </summary>
        public static void Load(UserFile userFile)
        {
            Analytics.Configure(userFile);
            Current = userFile.ToUser();
            Current.Learnings.FixData();
            SetPlatformInfo();

            // The background work waits two seconds, loads UI translations, and for signed-in
            // users loads notes, translations, friends and nearby data at the same time.
            UserSession.RunOnNewThread(async () =>
            {
                await Task.Delay(2.0.Seconds()); // Allow instance to truly load
                await UITranslations.Load();

                // Only load these when the user is logged in:
                if (Current.Email.IsEmpty()) return;

                await Task.WhenAll(LoadNotesAndTranslations(),
                    SenseTranslation.Load(), FriendsService.Current.Refresh(), NearbyService.Current.Refresh());
            });

            if (Current.IsExperienced())
                DismissAllGuides = true;

            AutoPronounce.Set(Current.AutoPronounce);
            Current.RaiseThemeChanged();
            // The country code is looked up only when none is stored yet, and the lookup runs off
            // the calling thread.
            if (Current.CountryCode.IsEmpty()) UserSession.RunOnNewThread(SetCountryCode);

            UserSession.Knowledge.Unclutter();
            Current.FixLanguageSettings();
        }

        /// <summary>
        /// Notes are always loaded. The separate translation load runs only when the server call
        /// did not return true, which includes any failure, since OnError.Throw sends errors to the
        /// catch block.
        /// </summary>
        static async Task LoadNotesAndTranslations()
        {
            var response = false;

            try
            {
                response = await BaseApi.Put<bool>(UrlDiscovery.GetUserNotesAndTranslationUrl(Current.UserId, Current.NativeLanguage?.ShortCode), null, OnError.Throw, false);
            }
            catch (System.Exception ex) { Log.For<User>().Error(ex); }
            finally
            {
                await Task.WhenAll(Notes.LoadUserNotes(), !response ? Translation.LoadTranslations() : Task.CompletedTask);
            }
        }

        /// <summary>
        /// Joins the entries as "key=value" pairs separated by "|", such as
        /// "referrerUrl=none|referrerClickTime=0|...". The result is stored and reported only when
        /// it differs from the saved attribution.
        /// </summary>
        static void OnAttributionLoaded(Dictionary<string, string> data)
        {
            var result = data.Select(v => $"{v.Key}={v.Value}").ToString("|");
            if (result.IsEmpty()) return;

            // Attribution is already loaded on an earlier run
            if (result == Current.InstallAttribution) return;

            Current.InstallAttribution = result;
            // The report is sent without waiting for it to finish.
            new ReportAttributionMessage("install").Send().GetAwaiter();
        }

        /// <summary>
        /// Nothing is deleted unless the user file uploads first, so a failed upload returns false
        /// and keeps the local data. After that, local stores are cleared, a new user file is
        /// created, the token is renewed and billing is refreshed for the user.
        /// </summary>
        public async static Task<bool> DeleteSession()
        {
            if (!await UserFileStore.Upload(once: false))
                return false;

            { // Notify the server of the new instance IDs mapped to this user
                // Fire-and-forget request with a 10-second timeout, which does not delay the
                // deletion below.
                Thread.Pool.RunOnNewThread(async () =>
                {
                    var url = UrlDiscovery.GetSaveUrl();
                    await Network.HttpClient(url, timeout: 10.Seconds()).GetAsync(url);
                });
            }

            await UserFileStore.DeleteAll();
            await FriendsService.Current.DeleteCache();
            await NearbyService.Current.DeleteCache();

            UserFileStore.InitializeNew();
            await RenewTCAIfNeeded();
            await Zebble.Billing.BillingContext.Current.Refresh(Current.ToBillingUser());
            return true;
        }

        /// <summary>
        /// The logout action is recorded before the session is deleted, while the page and user are
        /// still available.
        /// </summary>
        public async static Task<bool> Logout()
        {
            Record("Logout");

            if (!await DeleteSession())
                return false;

            Translation.DeleteTranslationFiles();
            Recently.DeleteAll();
            DailyStat.DeleteAll();
            current.TCAToken = "";

            return true;
        }

        /// <summary>
        /// Values read from the device win. When a static value is empty, the user's existing value
        /// is kept.
        /// </summary>
        public static void SetPlatformInfo()
        {
            Current.HardwareInfo = BuildInfo();
            Current.Platform = Platform.Or(Current.Platform);
            Current.OsVersion = OsVersion.Or(Current.OsVersion);
            Current.AppVersion = AppVersion.Or(Current.AppVersion);
        }

        /// <summary>
        /// Keeps the current token when it is not empty and has not expired. Otherwise a new one is
        /// fetched.
        /// </summary>
        public static async Task RenewTCAIfNeeded()
        {
            if (Current.TCATokenExpire.IsAfter(DateTime.Now) && Current.TCAToken.HasValue())
                return;

            await SetTCAToken();
        }

        /// <summary>
        /// Unregistered users get a local token built from their user ID that lasts 20 minutes.
        /// Registered users get one from the server, with no cached response, that lasts a day. On
        /// error the old token and expiry stay as they were.
        /// </summary>
        public static async Task SetTCAToken()
        {
            try
            {
                if (Current.Email.IsEmpty())
                {
                    current.TCAToken = current.UserId + "@noregister.wrdp";
                    current.TCATokenExpire = DateTime.Now.AddMinutes(20);
                    return;
                }

                current.TCAToken = await BaseApi.Get<string>(UrlDiscovery.GetTcaTokenUrl(Current.Email, current.Ticket), null, OnError.Toast, ApiResponseCache.Refuse);
                current.TCATokenExpire = DateTime.Now.AddDays(1);
            }
            catch (System.Exception ex)
            {
                Log.For<User>().Error(ex);
            }
        }

        /// <summary>
        /// An empty lookup result keeps the stored code. ConfigureAwait(false) lets the update run
        /// off the calling context.
        /// </summary>
        public static async Task SetCountryCode()
        {
            var countryCode = await CountryHelpers.GetCountryCode().ConfigureAwait(false);
            Current.Set(c => c.CountryCode = countryCode.Or(c.CountryCode));
        }

        public static async Task<bool> IsOffline() => !await IsOnline();

        /// <summary>
        /// Offline mode returns false without touching UserSession.Online. Otherwise the shared
        /// Online flag is set only when the result differs from it.
        /// </summary>
        public static async Task<bool> IsOnline()
        {
            if (Configurations.IsOfflineMode())
                return false;

            var result = await Network.IsAvailable();

            if (UserSession.Online.Value != result)
                UserSession.Online.Set(result);

            return result;
        }

        /// <summary>
        /// Polls every checkIntervals seconds, 2 by default, until a connection is found. It never
        /// times out.
        /// </summary>
        public static async Task AwaitConnection(int checkIntervals = 2)
        {
            while (await IsOffline())
                await Task.Delay(checkIntervals.Seconds());
        }

        /// <summary>
        /// Each loop waits for the interval before calling the action. Exceptions from the action
        /// are swallowed, so one failure does not end the loop.
        /// </summary>
        public static void KeepRunning(TimeSpan intervals, Func<Task> action)
        {
            NeverEndingTasks.Add(Task.Factory.StartNew(async () =>
            {
                while (true)
                {
                    await Task.Delay(intervals).ConfigureAwait(false);

                    try
                    {
                        await action();
                    }
                    catch { /* Intentional */ }
                }
            }, TaskCreationOptions.LongRunning));
        }

        /// <summary>
        /// Keeps a history of the user's devices in HardwareInfo. An empty history gives the
        /// current model, and a matching or unknown current model keeps the stored value.
        /// </summary>
        internal static string BuildInfo()
        {
            var user = UserSession.Current;

            if (user.HardwareInfo.IsEmpty()) return HardwareModel;
            if (HardwareModel.IsEmpty() || user.HardwareInfo == HardwareModel) return user.HardwareInfo;

            var results = UserDeviceInfo.ParseDeviceInfos(user.HardwareInfo);

            // A stored value that parses to nothing and has no comma is treated as a single older
            // device, dated yesterday.
            if (!results.HasAny() && !user.HardwareInfo.Contains(","))
                results.Add(new UserDeviceInfo(user.HardwareInfo, user.Platform,
                    user.OsVersion, user.AppVersion, DateTime.Today.AddDays(-1).ToString("yyyyMMdd")));

            // Replaces any entry with the same model and OS with a fresh one dated today. For
            // example, stored "ModelA" and current "ModelB" give two entries joined newest first,
            // while a single entry gives just the current model. The yyyyMMdd dates sort in date
            // order even as text.
            results.RemoveWhere(x => x.Model == HardwareModel && x.OsVersion == OsVersion);
            results.Add(new UserDeviceInfo(HardwareModel, Platform, OsVersion, AppVersion, DateTime.Today.ToString("yyyyMMdd")));

            return results.Count() > 1 ?
                results.OrderByDescending(x => x.LastUpdateDate).ToString(UserDeviceInfo.DeviceSeprator) :
                HardwareModel;
        }
    }
}
