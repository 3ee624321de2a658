/*
 * Shows a modal for a pro feature named by the ProFeature navigation parameter. Subscribers get a
 * thank-you message and no buy button. The support action replaces this popup with the Subscribe
 * popup.
 */
using Domain;
using System.Threading.Tasks;
using UI.Modules;
using Zebble;

namespace UI.Pages
{
    public partial class FuturePro : ProModalBase
    {
        ProFeature Feature;

        public override async Task OnInitializing()
        {
            Feature = Nav.Param<ProFeature>(nameof(Feature));
            Title.Value = Feature.Title;
            await base.OnInitializing();

            if (Store.GetStatus().IsAnyOf(SubscriptionStatus.Subscribed))
            {
                CallToAction.Text("Thank you for buying Pro to support us to develop it sooner.");
                Buy.Hide();
            }
        }

        async Task OnSupport()
        {
            // Hide this popup first so that Subscribe opens in its place rather than on top of it.
            await Nav.HidePopUp();
            await Nav.ShowPopUp<Subscribe>(new { EntryPoint = true });
        }
    }
}
