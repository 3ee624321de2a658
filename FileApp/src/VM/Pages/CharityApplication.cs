/*
 * Page model for the charitable plan. Launch reads the charity and standard monthly products from
 * billing, builds the price comparison sentence on the shared instance and then forwards to it.
 * The qualification test asks a chain of two-choice dialogs; closing any of them ends the test
 * with nothing saved. A verdict sets the membership's charity mode and its
 * financial-aid-unavailable flag, and persists the outcome in a flag file that FlagIsSet reads
 * back.
 */
namespace VM.Pages
{
    using Domain;
    using Olive;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using VM.Components;
    using Zebble;
    using Zebble.Billing;
    using Zebble.Mvvm;

    class CharityApplication : FullScreen
    {
        readonly AnalyticsScope Navigation;

        readonly Bindable<Product> Charity;
        readonly Bindable<Product> Standard;
        public readonly Bindable<string> PriceSentence;
        static string FlagName = "CharityFlag";

        /// <summary>
        /// True after a qualifying test and false after a failing one, because both outcomes write
        /// the same flag file.
        /// </summary>
        public static bool FlagIsSet => BoolFlagFile.Of(FlagName).IsSet();

        public static Task Launch()
        {
            var context = BillingContext.Current;
            var charity = context.GetProduct("charity");
            var standard = context.GetProduct(The<Membership>().MonthlyProductId);
            // The discount is the price difference as a percentage of the standard price with "%"
            // appended. For example, a standard price of 10 and a charity price of 4 give the
            // percentage 6 is of 10.
            var discountPercentage = ((standard.OriginalPrice - charity.OriginalPrice).AsPercentageOf(standard.OriginalPrice)).ToString() + "%";

            // The values are written onto the shared instance before Forward, so the page already
            // shows them when it appears.
            var currentViewModel = The<CharityApplication>();
            currentViewModel.Charity.Set(charity);
            currentViewModel.Standard.Set(standard);
            currentViewModel.PriceSentence.Value = $"Our charitable plan offers the monthly plan for {charity.FullPrice()} instead of {standard.FullPrice()}. That means a discount of {discountPercentage}.";

            return Forward<CharityApplication>();
        }

        public Task TapTestQualify()
        {
            Analytics.Record(Navigation, "start test");

            // Ask returns null when a dialog is closed without a choice, and every such null ends
            // the test with a completed task and no change.
            var hasJob = Ask("Employment", "What is your current employment status?", "I am employed", "I'm unemployed");
            if (hasJob == null) return Task.CompletedTask;
            if (hasJob is true)
            {
                var fullTime = Ask("Full time or part time?", "What is your current employment status?", "I work full-time", "I work part-time");
                if (fullTime == null) return Task.CompletedTask;
            }

            var haveFamilyFinancialSupport = Ask("Family Support", "Do you receive financial support from family?", "I have support", "I'm on my own");
            if (haveFamilyFinancialSupport == null) return Task.CompletedTask;

            var home = Ask("Home", "What is your current living situation?", "Own or rent my own home", "Stay with family or friends");
            if (home == null) return Task.CompletedTask;

            var hardship = Ask("Hardship", "In the past 6 months, have you faced financial hardships?", "Severe financial hardship", "Little or no hardship");
            if (hardship == null) return Task.CompletedTask;

            var debt = Ask("Debt", "Do you have any debts that impact your financial situation?", "Significant debt", "Little or no debt");
            if (debt == null) return Task.CompletedTask;

            // The severity answer overwrites debt, so debt the user calls manageable counts the
            // same as little or no debt in the verdict.
            if (debt == true)
            {
                debt = Ask("Debt severity", "Do your debts significantly affect your daily living?", "Impacting daily living", "My debt is manageable");
                if (debt == null) return Task.CompletedTask;
            }

            // The threshold in both options is the standard price scaled by 40 × 4 = 160 through
            // FullPrice. For example, a price of 10 gives 1600.
            var weeklyIncome = Standard.Value.FullPrice(x => x * 40 * 4);
            var incomeLevel = Ask("Income level", $"What is your total monthly income? (including support from family or government aid)", "Above " + weeklyIncome, "Below " + weeklyIncome);
            if (incomeLevel == null) return Task.CompletedTask;

            var agreeToHonestyPolicy = Ask("Zero abuse tolerance", "Users suspected of abusing this charitable plan may be permanently banned.\n\nAre you willing to agree to this policy?", "I agree", "I don't agree");
            if (agreeToHonestyPolicy == null) return Task.CompletedTask;

            // Rejecting the policy always fails. With income above the threshold, both debt and
            // hardship must be true. Otherwise at least one must be true. For example, income
            // below, debt false and hardship true qualifies, while the same answers with income
            // above do not.
            if (agreeToHonestyPolicy == false) return NoQualify();
            if (incomeLevel == true && (debt == false || hardship == false)) return NoQualify();
            else if (debt == false && hardship == false) return NoQualify();

            // The only choice is Continue, which returns true. Closing the dialog returns false
            // and leaves the user on the page with nothing saved.
            if (!DialogsViewModel.Current.Decide("You qualify ✓", $"Based on your information provided the charitable plan will be available to you.", new[] { KeyValuePair.Create("Continue", true) })) return Task.CompletedTask;

            Analytics.Record(Navigation, "Qualify");

            The<Membership>().CharityMode.Set(true);
            The<Membership>().FinancialAidUnavailable.Set(true);
            BoolFlagFile.Of(FlagName).Set(true);
            return Back();
        }

        /// <summary>
        /// Clears charity mode but still marks financial aid unavailable, so either verdict sets
        /// that flag. The dialog's result is ignored before going back.
        /// </summary>
        private Task NoQualify()
        {
            Analytics.Record(Navigation, "NotQualify");

            The<Membership>().CharityMode.Set(false);
            The<Membership>().FinancialAidUnavailable.Set(true);
            BoolFlagFile.Of(FlagName).Set(false);

            DialogsViewModel.Current.Decide("Invest in your education", "You should fund your own education. The charitable plan is for less fortunate people.\n\nMastering English with SolveRio is a great investment in your future. Our standard prices are fair.", new[] { KeyValuePair.Create("Close", false) });

            return Back();
        }

        /// <summary>
        /// The two options are shuffled so their order varies between runs. Each option keeps a
        /// fixed key: choosing the abled label returns true, choosing the poor label returns false,
        /// and an empty answer returns null.
        /// </summary>
        static bool? Ask(string title, string question, string abled, string poor)
        {
            var options = new[] { KeyValuePair.Create(abled, "first"), KeyValuePair.Create(poor, "last") }.Randomize().ToArray();
            var answer = DialogsViewModel.Current.Decide(title, question, options);
            return answer.IsEmpty() ? default(bool?) : answer == "first";
        }

        /// <summary>
        /// Falls back to the home route when there is no page to return to.
        /// </summary>
        public Task GoBack(bool log = true)
        {
            if (log) Analytics.Record(Navigation, "Close");
            if (CanGoBack()) return Back();
            else return VM.StartUp.GoHome();
        }
    }
}
