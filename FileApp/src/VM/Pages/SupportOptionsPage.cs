/*
 * A support menu page. It links to the FAQ site, the help page, feedback forms for bugs and ideas,
 * and a store rating request. It also shows a tester sign-up link when a beta-testing URL exists
 * for the payment authority.
 */
using System;
using System.Threading.Tasks;
using Olive;
using SolveRio;
using Zebble.Billing;
using Zebble.Device;
using Zebble.Mvvm;
using Zebble;

namespace VM.Pages
{
    class SupportOptionsPage : FullScreen
    {
        public readonly Bindable<string> TestingUrl = new();
        /// <summary>
        /// A missing or empty URL turns the tester option off.
        /// </summary>
        public Bindable<bool> TestingAvailable => TestingUrl.Get(x => x.HasValue());

        public static Task Launch()
        {
            return Forward<SupportOptionsPage>(x =>
            {
                x.TestingUrl.Set(UrlDiscovery.GetBetaTestingUrl(BillingContext.PaymentAuthority));
            });
        }

        public Task TapFaq() => Device.OS.OpenBrowser(UrlDiscovery.GetMarketingWebsiteUrl(BillingContext.PaymentAuthority, "support"));

        public Task TapGetHelp() => GetHelpPage.Launch();

        public Task TapBug() => FeedbackPopUp.Launch("Bug", "Report a bug/issue");

        public Task TapIdea() => FeedbackPopUp.Launch("Idea", "Share your idea / suggestion");

        public Task TapRate() => ViewModel.The<ReviewPromptPopUp>().RequestReview();

        public async Task TapTester()
        {
            // The tap checks availability itself and does nothing when there is no URL.
            if (TestingAvailable == false)
                return;

            await Device.OS.OpenBrowser(TestingUrl);
        }
    }
}
