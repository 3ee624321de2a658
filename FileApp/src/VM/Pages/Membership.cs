/*
 * Shows plan choices, records navigation events and buys the selected product through
 * BillingContext. Launch builds a setup action for how the page was reached, whether it may be
 * dismissed, the A/B layout, family availability, charity state and help text. It then either
 * stacks the page or replaces the current one. SelectedProductId drives every Is…Selected flag.
 * TapBuy reads it to choose between going home for the basic plan and a store purchase.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Components;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// The plans page: the user picks a plan (monthly, yearly, lifetime, charity or basic) and
    /// buys it from the store.
    /// </summary>
    class Membership : FullScreen
    {
        static readonly AnalyticsScope Navigation = Analytics.Navigation["Membership"];
        static User User => UserSession.Current;

        /// <summary>
        /// Kept from Launch for the entry record and for the startup check in NavigationCompleted.
        /// </summary>
        string NavigationMethod;
        /// <summary>
        /// Decides whether TapClose may go back instead of home.
        /// </summary>
        bool CanIgnore;

        /// <summary>
        /// The layout letter shown, which starts as 'A'.
        /// </summary>
        public readonly Bindable<char> ChoiceMode = new('A');
        public readonly Bindable<bool> IsFamilyAvailable = new();
        public readonly Bindable<bool> IsFamilySelected = new();
        public Bindable<bool> IsIndividualSelected => IsFamilySelected.Get(x => !x);

        public readonly Bindable<string> MonthlyProductId = new("solverio_monthly");
        public readonly Bindable<string> AnnualProductId = new("standard_annual");
        public readonly Bindable<string> SelectedProductId = new("standard_annual");
        public Bindable<bool> IsMonthlySelected => SelectedProductId.Get(x => x == MonthlyProductId.Value);
        public Bindable<bool> IsAnnualSelected => SelectedProductId.Get(x => x == AnnualProductId.Value);
        public Bindable<bool> IsLifeSelected => SelectedProductId.Get(x => x == "solverio_life");
        public Bindable<bool> IsCharitySelected => SelectedProductId.Get(x => x == "charity");
        public Bindable<bool> IsBasicSelected => SelectedProductId.Get(x => x == "basic");

        public readonly Bindable<bool> CharityMode = new();
        public readonly Bindable<bool> FinancialAidUnavailable = new();

        public readonly Bindable<string> HelpText = new();
        public Bindable<bool> HasHelpText => HelpText.Get(x => x.HasValue());

        public int SelectedFeatureIndex;
        public readonly MembershipFooter MembershipFooter = new();

        public static Task Launch(string navigationMethod, bool canIgnore = false, bool buginfoLink = false)
        {
            Action<Membership> setup = x =>
            {
                x.NavigationMethod = navigationMethod;
                x.CanIgnore = canIgnore;
                // Takes the first character of the test option, or 'A' when the option is null or
                // empty; an option "B2" gives 'B'.
                x.ChoiceMode.Set(ABTests.SB04.Option.OrEmpty().FirstOrDefault('A'));
                // Family plans are offered only on iOS.
                x.IsFamilyAvailable.Set(Device.OS.Platform == DevicePlatform.iOS);
                // The charity test is taken once: its answer is kept in the flag it writes.
                x.CharityMode.Set(BoolFlagFile.Of("CharityFlag").Value());
                x.FinancialAidUnavailable.Set(CharityApplication.FlagIsSet);
                x.HelpText.Set(buginfoLink ? "Any problem with your payment? Contact support@helpdesk.example" : null);
            };

            // Only a page that can be ignored is put over the current one; otherwise it replaces it.
            return canIgnore ? Forward(setup) : Go(setup);
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            // Entry is recorded once navigation finishes, tagged with how the page was reached.
            Navigation.Record("Enter", new { NavigationMethod });
            // Only an entry from startup stamps the visit time.
            if (NavigationMethod == "StartUp") User.LastMembershipVisitOnLaunch = DateTime.Now;
        }

        public Task TapClose()
        {
            Navigation.Record("Close");
            // Goes back only when the page was stacked as dismissable and there is a page behind
            // it; otherwise it returns home.
            return CanIgnore && CanGoBack() ? Back() : StartUp.GoHome();
        }

        public Task TapIranianBanner()
        {
            Navigation.Record("IranianBanner");
            // The tap is only recorded; no navigation follows.
            return Task.CompletedTask;
        }

        public void TapIndividual() => IsFamilySelected.Set(false);
        public void TapFamily() => IsFamilySelected.Set(true);

        public void TapMonthly() => SelectedProductId.Set(MonthlyProductId.Value);
        public void TapAnnual() => SelectedProductId.Set(AnnualProductId.Value);
        public void TapLife() => SelectedProductId.Set("solverio_life");
        public void TapCharity() => SelectedProductId.Set("charity");
        public void TapBasic() => SelectedProductId.Set("basic");

        public Task TapApply() => CharityApplication.Launch();

        public async Task TapBuy()
        {
            var productId = SelectedProductId.Value;
            Navigation.Record("Buy", new { productId });
            // The basic plan needs no purchase, so the user is sent home.
            if (productId == "basic") { await StartUp.GoHome(); return; }

            // The waiting indicator is hidden in finally, so it closes even when the purchase
            // throws.
            Dialogs.ShowWaiting();
            try
            {
                var (result, _) = await BillingContext.Current.PurchaseSubscription(User.ToBillingUser(), productId);
                // Being already subscribed at the annual or monthly level counts as success, the
                // same as a new purchase.
                if (result is PurchaseResult.Successful or PurchaseResult.AlreadySubscribedAtAnnual or PurchaseResult.AlreadySubscribedAtMonthly)
                {
                    Dialogs.Alert("Your subscription is active", "Thanks for your trust in SolveRio.");
                    await StartUp.GoHome();
                }
                else Dialogs.Alert("Your purchase was " + (result == PurchaseResult.CancelledOrNotCompleted ? "cancelled." : "not successful."));
            }
            finally { Dialogs.HideWaiting(); }
        }
    }
}
