/*
 * A navigation-bar button leading to a purchase. It is hidden at construction if the user already
 * has Pro. Its label and enabled state follow the billing load state and refresh on restore or
 * purchase events.
 */
using UI;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Billing;

class UpgradeButton : TertiaryNavBarButton
{
	public UpgradeButton()
	{
		this.Translate().On(x => x.Tapped, Tap).Dense().Ignored = BillingContext.Current.HasPro();
	}

	private Task Tap()
	{
		// Taps do nothing until billing data is loaded.
		if (!BillingContext.Current.IsLoaded) return Task.CompletedTask;
		Analytics.Tapped(this);
		// The page title, lower-cased, picks the feature offered. "exam" is checked first, then
		// "topic", then "chat", with membership as the fallback.
		var pageTitle = Page?.FindDescendent<NavBar>()?.Title.ToLowerOrEmpty() ?? string.Empty;
		if (pageTitle != null)
		{
			if (pageTitle.Contains("exam"))
				return Feature.Exams.Buy();
			if (pageTitle.Contains("topic"))
				return Feature.Topics.Buy();
			if (pageTitle.Contains("chat"))
				return Feature.AiChat.Buy();
		}

		return Membership.Launch("upgradeButton", true);
	}

	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		Refresh();
		BillingContext.SubscriptionRestored.Handle(Refresh);
		BillingContext.SubscriptionPurchased.Handle(Refresh);
	}

	void Refresh()
	{
		if (IsDisposing) return;
		// Shows "Waiting" until billing loads, then "Upgrade" for registered users and "Register"
		// for others.
		this.Text(string.Empty.Or("Waiting".OnlyWhen(!BillingContext.Current.IsLoaded))
			.Or(string.Empty.Or("Upgrade".OnlyWhen(UserSession.IsRegistered())).Or("Register")));
		Enabled = BillingContext.Current.IsLoaded;
	}

	public override void Dispose()
	{
		// Removes the handlers added in OnInitializing.
		BillingContext.SubscriptionRestored.RemoveActionHandler(Refresh);
		BillingContext.SubscriptionPurchased.RemoveActionHandler(Refresh);
		base.Dispose();
	}
}
