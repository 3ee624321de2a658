/*
 * Waiting page shown after a successful login or sign-up. When navigation completes, it restores
 * billing and personal data, shows the consent popups and picks the next page. It then requests a
 * TCA token in the background without waiting.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;
using Zebble.Device;
using Zebble.Mvvm;

namespace VM.Pages
{
    class LoginWait : FullScreen
    {
        static User User => UserSession.Current;
        readonly AnalyticsScope Navigation;
        readonly Bindable<bool> IsLogin;
        readonly Bindable<string> SocialPhotoUrl;

        public static Task Launch(bool isLogin, string imageUrl = null)
        {
            return Forward<LoginWait>(x =>
            {
                x.IsLogin.Set(isLogin);
                x.SocialPhotoUrl.Set(imageUrl);
            });
        }

        async Task SavePhoto()
        {
            try
            {
                // Reads the social photo from cache or downloads it, then sends it as base64 in a
                // queue message. Any failure is ignored.
                var base64 = Convert.ToBase64String(await Network.FromCacheOrDownload(new Uri(SocialPhotoUrl), NetworkRequestPriority.Low));
                await new UserPhotoQueueMessage(base64).Send();
            }
            catch { }
        }

        protected override async Task NavigationCompletedAsync()
        {
            await base.NavigationCompletedAsync();

            await Restore();

            await StartUp.TryLaunchConsents();

            await Dispatch();

            Session.SetTCAToken().RunInParallel();
        }

        async Task Restore()
        {
            SolveRioDiagnostics.TimeStart(nameof(Restore));

            SolveRioDiagnostics.TimeStart(nameof(BillingContext.Current.RestoreSubscription));
            // Subscription restore runs on its own thread and is never awaited. Refresh starts now
            // but is awaited only after categories and ranking load, so the three overlap. The
            // timing pair around this block measures only starting them.
            Thread.Pool.RunOnNewThread(() => BillingContext.Current.RestoreSubscription(User.ToBillingUser(), shouldPopUp: false));
            var refresh = BillingContext.Current.Refresh(User.ToBillingUser());
            SolveRioDiagnostics.TimeEnd(nameof(BillingContext.Current.RestoreSubscription));

            SolveRioDiagnostics.TimeStart("SaveGooglePhoto");
            if (SocialPhotoUrl.Value.HasValue())
                Thread.Pool.RunOnNewThread(SavePhoto);
            SolveRioDiagnostics.TimeEnd("SaveGooglePhoto");

            try
            {
                SolveRioDiagnostics.TimeStart("Personalize");
                await Category.LoadCategories();
                await PersonalRanking.Update();
                SolveRioDiagnostics.TimeEnd("Personalize");

                Analytics.Record(Navigation, "Restoring");

                await refresh;

                Analytics.Record(Navigation, "Restored");
            }
            catch (Exception ex)
            {
                Analytics.Record(Navigation, "Restore failed", new { Info = ex.Message });
                // A failure is shown, but Restore still returns normally, so the consents and
                // Dispatch run next.
                Dialogs.Alert(ex.Message);
            }

            SolveRioDiagnostics.TimeEnd(nameof(Restore));
        }

        Task Dispatch()
        {
            // Checked in order. An enterprise user without finished onboarding goes to language
            // selection, and login or Pro goes Home. Otherwise, a user registered today goes to
            // SubscriptionComparison and one registered earlier goes to Membership.
            if (User.IsFromEnterprise() && !User.CompletedOnboarding) return LanguageSelection.Launch();
            if (IsLogin || BillingContext.Current.HasPro()) return StartUp.GoHome();

            if (User.IsRegisteredToday()) return SubscriptionComparison.Launch(isLogin: false);

            return Membership.Launch("Login");
        }
    }
}
