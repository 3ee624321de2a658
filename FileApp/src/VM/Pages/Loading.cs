/*
 * A startup screen whose LoadData prepares session and device info, the user file store and
 * several data sources. Steps up to billing setup run in order. Categories, the video provider,
 * features, sounds and the TCA token load concurrently and are awaited together. After that,
 * registered users get their ranking refreshed and a handler is attached for review badge changes.
 */
using Domain;
using Domain.Services;
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using SolveRio;
using Olive;
using Zebble.Billing;
using System.Net;
using VM.Components;

namespace VM.Pages
{
    class Loading : FullScreen
    {
        public static readonly AnalyticsScope AppScope;

        public static Task Launch()
        {
            return ViewModel.Go<Loading>(PageTransition.Fade);
        }

        static void ConfigureSession()
        {
            // Allows up to 10 concurrent HTTP connections per endpoint, which bears on the
            // parallel loads that LoadData starts.
            System.Net.ServicePointManager.DefaultConnectionLimit = 10;
            Session.HardwareModel = Device.OS.HardwareModel;
            Session.Platform = Device.OS.Platform.ToString();
            Session.OsVersion = Device.OS.Version;
            // The store title is built from the PascalCase payment authority name, turned into
            // separate words with first letters capitalised.
            Session.StoreTitle = BillingContext.PaymentAuthority.ToLiteralFromPascalCase().CapitaliseFirstLetters();
        }

        static void RetrieveInstallAttribution()
        {
            // Skipped when an install attribution is already stored.
            if (UserSession.Current.InstallAttribution.HasValue()) return;

            // Loading is delayed 50 ms and posted to the UI thread, and exceptions are logged, not
            // rethrown, so LoadData neither waits on this step nor fails because of it.
            Task.Delay(50).ContinueWith(x => Thread.UI.Post(() =>
            {
                try
                {
                    Session.LoadInstallAttribution();
                }
                catch (Exception ex)
                {
                    Log.For<User>().Error(ex);
                }
            }));
        }

        public async Task LoadData()
        {
            ConfigureSession();
            await UserFileStore.Initialize();

            ABTests.AddUserOldTrackers();
            DailyPointsWatch.LogInitiate();

            if (UserSession.Current.Email.IsEmpty())
                Analytics.Record(AppScope, "NewUser");

            RetrieveInstallAttribution();

            Session.SetPlatformInfo();
            var tca = Session.SetTCAToken();
            var categoriesTask = Task.Run(() => Category.LoadCategories());
            var loadClientVerifiedVideoProvider = Task.Run(() => ClientVerifiedVideoProvider.Current.Initialize());

            var loadFeatures = Task.Run((Func<Task>)Domain.Features.ReloadDataAsync);
            var loadSound = Task.Run((Func<Task>)AudioContext.DownloadCompletedSounds);

            BillingContext.Initialize(new BillingContextOptions { BaseUri = UrlDiscovery.GetSubscriptionBaseUrl().AsUri() },
               UserSession.Current.ToBillingUser());

            await categoriesTask.ConfigureAwait(false);

            await Task.WhenAll(categoriesTask, loadClientVerifiedVideoProvider, loadFeatures, loadSound, tca).ConfigureAwait(false);

            if (UserSession.IsRegistered())
                await PersonalRanking.Update();

            // Each badge change updates the session badge and refreshes the practice review count
            // on the bottom tabs.
            ReviewCards.BadgeUpdated += x =>
            {
                Session.UpdateBadge(x);
                ViewModel.The<BottomTabs>().UpdatePracticeReviewCount();
            };
        }
    }
}
