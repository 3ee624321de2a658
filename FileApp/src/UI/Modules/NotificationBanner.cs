/*
 * Shows a mandatory notification as a banner, with title and action text translated from the
 * notification. Dismiss and action taps reach the notification before the base banner handles
 * them, so Notification must be set before the banner is read or tapped.
 */
using Zebble;

namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Domain.Notifications;
using Zebble;

class NotificationBanner : Banner
{
    public MandatoryNotification Notification { private get; set; }

    public override string Title => UITranslations.Translate(Notification.Text);

    public override string Action => UITranslations.Translate(Notification.ActionText);

    protected override Task OnDismissTapped()
    {
        Notification.MarkAsDismissed();
        return base.OnDismissTapped();
    }

    protected override async Task OnActionTapped() { await Notification.OnTapped(); await base.OnActionTapped(); }
}
