/*
 * A "Continue" button that starts a subscription purchase for the product id given through
 * SetProductId. Each tap first raises OnTappedRaise with that id. The "basic" product, or a button
 * that is not fully opaque, stops there. On Windows the user is sent to a website. Other platforms
 * buy through the billing context behind a waiting indicator and then react to the result.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using SolveRio;
using Zebble;
using Zebble.Billing;

namespace UI.Modules
{
    public class MembershipBuyConfirm : PrimaryButton
    {
        public AsyncEvent<string> OnTappedRaise = new();
        readonly Bindable<string> ProductId = new();

        public void SetProductId(string value) => ProductId.Value = value;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            Tapped.Handle(HandleTapped);
            Text = "Continue";
        }

        async Task HandleTapped()
        {
            await OnTappedRaise.Raise(ProductId.Value);

            // Listeners have already been notified even when the tap goes no further.
            if (ProductId.Value == "basic" || Opacity != 1) return;

            if (Device.OS.Platform == DevicePlatform.Windows)
            {
                await WebsiteTapped();
                return;
            }

            await Waiting.Show();
            try
            {
                // The email is read only in the other-account case.
                var (result, email) = await BillingContext.Current.PurchaseSubscription(UserSession.Current.ToBillingUser(), ProductId.Value);

                switch (result)
                {
                    case PurchaseResult.AlreadySubscribedAtAnnual:
                    case PurchaseResult.AlreadySubscribedAtMonthly:
                    case PurchaseResult.Successful:
                        await Proceed();
                        break;

                    // When no email comes back, this case falls through to the default alert.
                    case PurchaseResult.AlreadySubscribedToOtherAccount when email.HasValue():
                        await new FeedbackQueueMessage
                        {
                            Message = UserSession.Current.Email + $" has decided to revoke {email} subscription and link to his/her account.",
                            Type = "System",
                            FeedbackEmail = email,
                        }.Send();
                        break;
                    default:
                        var cancelled = result == PurchaseResult.CancelledOrNotCompleted;
                        // Product ids containing "annual" are described as a free trial and all
                        // others as a monthly plan. For example, a cancelled annual purchase shows
                        // "Your free trial subscription was cancelled."
                        var planTypeString = ProductId.Value.Contains("annual") ? "free trial subscription" : "monthly plan purchase";
                        var cancelledOrSuccessfulString = cancelled ? "cancelled" : "not successful";
                        await Alert.Show("Note", "Your " + planTypeString + " was " + cancelledOrSuccessfulString + ".");
                        break;
                }
            }
            finally { await Waiting.Hide(); }
        }

        async Task Proceed()
        {
            await Alert.Show("Your subscription is active", "Thanks for your trust in SolveRio.");
            // The session cache is cleared before the challenge page is launched.
            await Domain.Session.ClearCache();
            await VM.Pages.Challenge.Launch();
        }

        async Task WebsiteTapped()
        {
            if (UserSession.Current.IsIranian())
                await Device.OS.OpenBrowser(UrlDiscovery.GetWebsiteIranianPurchaseUrl());
            else
                await Device.OS.OpenBrowser(UrlDiscovery.GetOurPlansUrl());
        }
    }
}
