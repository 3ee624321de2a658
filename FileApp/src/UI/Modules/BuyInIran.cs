/*
 * Shows a tappable purchase banner only to users whose session marks them as Iranian. For anyone
 * else, the view marks itself ignored and adds nothing. A tap raises OnTappedRaised and then opens
 * the Iranian purchase page in the browser.
 */
using System.Threading.Tasks;
using Domain;
using SolveRio;
using Zebble;

namespace UI.Modules
{
    public class BuyInIran : Stack
    {
        public AsyncEvent OnTappedRaised = new();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            if (!IsRelevant())
            {
                await this.IgnoredAsync();
                return;
            }

            await Add(new ImageView().Path("Images/Alex/BuyInIran.png").Height(82)
                .Alignment(Alignment.Middle).Margin(null, null, 10));

            Tapped.Handle(OnTapped);

            this.Width(Length.AutoStrategy.Container);
        }

        bool IsRelevant() => UserSession.Current.IsIranian();

        async Task OnTapped()
        {
            // Listeners are awaited before the browser opens.
            await OnTappedRaised.Raise();
            await Device.OS.OpenBrowser(UrlDiscovery.GetWebsiteIranianPurchaseUrl());
        }
    }

}
