/*
 * A help screen showing the signed-in user's email, registration date and a subscription query
 * link. It also offers support contact, a wrong-account hint and voucher redemption. Launch fills
 * these bindables from the session before moving forward to the page. TapUseVoucher asks for a
 * code, applies it through the billing context, reports the outcome and goes home on success.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;
using SolveRio;

namespace VM.Pages
{
    class GetHelpPage : FullScreen
    {
        public readonly Bindable<string> Email = new(), RegisteredOn = new(),
        SubscriptionQueryUrl = new();

        public readonly Bindable<bool> IsVoucherCodeEnabled = new();

        public static Task Launch()
        {
            return Forward<GetHelpPage>(x =>
            {
                x.Email.Set(User.Email);
                // Converted to local time and shown as a two-digit day, an abbreviated month and a
                // four-digit year.
                x.RegisteredOn.Set(User.DateAdded.ToLocalTime().ToString("dd MMM yyyy"));
                x.SubscriptionQueryUrl.Set(UrlDiscovery.GetSubscriptionQueryUrl(UserSession.Current.UserId));
                x.IsVoucherCodeEnabled.Set(Features.IsVoucherCodeEnabled());
            });
        }

        static User User => UserSession.Current;

        public Task TapSupport()
        {
            return FeedbackPopUp.Launch("Support", "Contact SolveRio support");
        }

        public void TapWrongAccount()
        {
            Dialogs.Alert("Wrong email?", "Maybe you registered with another email before? If so, log out and try your other emails.");
        }

        public async Task TapUseVoucher()
        {
            var input = Dialogs.Prompt("Voucher Code", "Please type in your voucher code to activate your membership upgrade.");

            // Upper-cased and trimmed so that letter case and stray spaces do not matter. A null
            // or blank answer stops at the empty check below.
            input = input.ToUpperOrEmpty().Trim();

            if (input.IsEmpty()) return;

            var result = await BillingContext.Current.ApplyVoucher(UserSession.Current.ToBillingUser(), input);

            // A null status is treated as a failed call, not as a rejected code.
            if (result == null)
            {
                Dialogs.Alert("Failed to apply the code. Please try again.");
                return;
            }

            if (result == VoucherApplyStatus.InvalidInput)
            {
                Dialogs.Alert("Invalid voucher code.");
                return;
            }

            if (result == VoucherApplyStatus.Expired)
            {
                Dialogs.Alert("Voucher code is expired.");
                return;
            }

            // Any status other than null, InvalidInput or Expired is treated as success.
            Dialogs.Alert("Your subscription is active", "Thanks for your trust in SolveRio.");

            await StartUp.GoHome();
        }
    }
}
