/*
 * Payment page offered to non-Pro users whose IsIranian check passes, at most once per day and not
 * on the day they were added. TryLaunch returns true only when it navigated here. Arriving on the
 * page records the visit times that later calls to TryLaunch check.
 */
using System;
using System.Threading.Tasks;
using Domain;
using VM.Components;
using SolveRio;
using Zebble.Device;
using Zebble.Billing;
using Zebble.Mvvm;

namespace VM.Pages
{
    class IranianPayment : FullScreen
    {
        readonly AnalyticsScope Navigation;
        static User User => UserSession.Current;
        public readonly Bindable<string> BuyFromStoreButtonText;
        public readonly MembershipFooter MembershipFooter;

        public static async Task<bool> TryLaunch()
        {
            if (!((UserInfo)User).IsIranian()) return false;
            if (BillingContext.Current.HasPro()) return false;
            // Today is a midnight date, so a user added at any time today makes Today earlier than
            // DateAdded and is skipped.
            if (DateTime.Today.IsBeforeOrEqualTo(User.DateAdded)) return false;
            // A visit timestamp at or after today's midnight means the page was already shown
            // today.
            if (User.LastIranianPaymentVisitOnLaunch.IsAfterOrEqualTo(DateTime.Today)) return false;

            await ViewModel.Go<IranianPayment>(PageTransition.SlideForward);
            return true;
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            Navigation.Record("Enter");

            // These timestamps drive the once-per-day check in TryLaunch; the membership visit
            // time is set as well.
            User.LastIranianPaymentVisitOnLaunch = DateTime.Now;
            User.LastMembershipVisitOnLaunch = DateTime.Now;
        }

        public Task TapGoHome() => StartUp.GoHome();
        /// <summary>
        /// Opens the purchase URL in the browser and reports any error as a toast.
        /// </summary>
        public Task TapViewPrices() => OS.OpenBrowser(SolveRio.UrlDiscovery.GetWebsiteIranianPurchaseUrl(), OnError.Toast);
        public Task TapBuyFromStore() => Membership.Launch("IranianPayment");
    }
}
