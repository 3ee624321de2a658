/*
 * Shows a purchase banner, made of an image and a red "view prices" button, only for users whose
 * session reports them as Iranian. Tapping the button opens the device browser at the Iranian
 * purchase website URL.
 */
using System.Threading.Tasks;
using SolveRio;
using Zebble;

namespace UI
{
	class BuyInIran : Spacer
	{
		public SolveRioButton PricesButton = new SolveRioButton();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			// Relevance is checked once, when the markup is built. The icon and button are still
			// created and added when the view is ignored.
			Ignored = !IsRelevant();

			var icon = new Icon { Path = "Images/Lexi/buy-in-iran.png", Stretch = Stretch.Default }
				.Set(x => x.Style.Height = Length.AutoStrategy.Content)
				.Set(x => x.Style.Width = 100.Percent());

			var gap = new VGap();
			var center = new Center();

			PricesButton.Id = "PricesButton";
			PricesButton.Text = "مشاهده قیمت ها";
			PricesButton.Lg = true;
			PricesButton
				.On(x => x.Tapped, Tap)
				.Bind("BackgroundColor", () => Domain.SolveRioColors.Red)
				.Bind("TextColor", () => Domain.SolveRioColors.White)
				.Set(x => x.Style.Width = 70.Percent());

			await center.Add(PricesButton);
			await AddRange(new View[] { icon, gap, center });
		}

		static bool IsRelevant()
		{
			return Domain.UserSession.Current.IsIranian();
		}

		static Task Tap() => Device.OS.OpenBrowser(UrlDiscovery.GetWebsiteIranianPurchaseUrl());
	}
}
