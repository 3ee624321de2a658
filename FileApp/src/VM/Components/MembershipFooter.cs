/*
 * Backs a membership footer with restore, cancel, terms and privacy actions, and records the steps
 * to analytics under the Navigation scope. Restore shows a waiting dialog around the billing
 * restore call. On success it alerts and returns home; a false result or an exception falls
 * through to a not-found alert once the waiting dialog is hidden. Cancel opens the platform's
 * subscription management screen and then goes home, and any failure there is reported with a
 * generic alert.
 */
namespace VM.Components;

using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

class MembershipFooter : ViewModel
{
    private readonly AnalyticsScope Navigation;

    public readonly Bindable<bool> ShowRestore;
    public readonly Bindable<bool> ShowCancel;

    public async Task TapRestore()
    {
        Dialogs.ShowWaiting();

        try
        {
            Domain.Analytics.Record(Navigation, "Restoring");
            var isRestored = await BillingContext.Current.RestoreSubscription(UserSession.Current.ToBillingUser());
            if (isRestored)
            {
                Domain.Analytics.Record(Navigation, "Restored");
                Dialogs.Alert("Your membership is active", "Thanks for your trust in SolveRio.");
                await VM.StartUp.GoHome();
                return;
            }
        }
        catch (Exception x)
        {
            Domain.Analytics.Record(Navigation, "Restore failed", new { Message = x.Message });
            Log.For(this).Error(x, "Failed to restore any existing subscription.");
        }
        finally
        {
            // This runs on every path, including the early return after a successful restore, so
            // the waiting dialog is hidden before either alert.
            Dialogs.HideWaiting();
        }

        Dialogs.Alert("Subscription not found", "If you believe to have an active subscription please contact support@helpdesk.example");
    }

    public async Task TapCancel()
    {
        try
        {
            await BillingContext.Current.LaunchManageSubscriptions();
            Dialogs.Alert("Any change in your subscription will be applied soon.");
            await VM.StartUp.GoHome();
        }
        catch { Dialogs.Alert("Something went wrong, try again later."); }
    }

    public Task TapTerms()
    {
        Domain.Analytics.Record(Navigation, "Terms");
        return Zebble.Device.OS.OpenBrowser(UrlDiscovery.GetTermsUrl(), onError: OnError.Throw);
    }

    public Task TapPrivacy()
    {
        Domain.Analytics.Record(Navigation, "Privacy");
        return Zebble.Device.OS.OpenBrowser(UrlDiscovery.GetPrivacyUrl(), onError: OnError.Throw);
    }
}
