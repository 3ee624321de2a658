/*
 * Launch forwards to the page and fills it before it shows: the free features followed by the Pro
 * ones, whether the current user is Iranian, and IsFromPreferences, which is taken from the
 * buginfoLink argument. Back returns to the previous page only when that flag is set, and
 * otherwise goes home. Continue opens Membership with the option to skip it. Entering the page and
 * tapping the Iranian banner are recorded under the page's analytics scope.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Components;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Compares what Basic and Pro offer, feature by feature; from Preferences it is shown only for
    /// information, otherwise Continue leads to the plans.
    /// </summary>
    class SubscriptionComparison : FullScreen
    {
        static readonly AnalyticsScope Navigation = Analytics.Navigation["SubscriptionComparison"];

        public readonly Bindable<bool> IsFromPreferences = new();
        public readonly Bindable<bool> IsIranian = new();
        public readonly CollectionViewModel<Item> Items = new();
        public readonly MembershipFooter MembershipFooter = new();

        public static Task Launch(bool isLogin = false, bool buginfoLink = false)
        {
            return Forward<SubscriptionComparison>(x =>
            {
                x.IsFromPreferences.Set(buginfoLink);
                // The hard cast needs the current session to be a UserInfo; a session of any other
                // type throws here.
                x.IsIranian.Set(((UserInfo)UserSession.Current).IsIranian());
                x.Items.Replace(Feature.Free.Concat(Feature.Pro));
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Navigation.Record("Enter");
        }

        public Task TapIranianBanner()
        {
            Navigation.Record("IranianBanner");
            return Task.CompletedTask;
        }

        public Task TapContinue() => Membership.Launch("SubscriptionComparison", canIgnore: true);

        public Task TapBack() => IsFromPreferences.Value ? Back() : StartUp.GoHome();

        public class Item : ViewModel<Feature>
        {
            public Bindable<string> Name => Source.Get(x => x.Title);
            public Bindable<bool> IsPro => Source.Get(x => x.IsPro);
        }
    }
}
