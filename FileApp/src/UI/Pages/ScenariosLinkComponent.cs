/*
 * Renders a titled Scenarios section whose framed row acts as a link, invoking Model.TapLink when
 * tapped. The row holds a books image, a wrapping translated description and a chevron. The two
 * icons sit in FittedMiddle cells on either side of a Middle cell that holds the text.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Services.Css;

namespace UI.Pages
{
	[CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Home/ScenariosLinkComponent.zbl")]
	partial class ScenariosLinkComponent : Stack, Zebble.ITemplate<VM.Pages.ScenariosLinkComponent>
	{
		public VM.Pages.ScenariosLinkComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ScenariosLinkComponent>();
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			var homePageTitle1 =  new HomePageTitle { Text = "Scenarios", Desc = "Practice using words in different real-life situations." };
			// Padding of 10 on all sides and a bottom margin of 10 separate the frame from what
			// follows.
			var contentFrame1 =  new ContentFrame { Edge = true }.On(x => x.Tapped, Model.TapLink).Set(x => x.Style.Padding.SetAll (10)).Set(x => x.Style.Margin.Bottom = 10f);
			var row1 = new Row();
			var fittedMiddle1 = new FittedMiddle();
			var icon = new Icon { Xxl = true, Path = "Images/Subscribe/books.png" };
			var middle1 = new Middle();
			// The colour is bound rather than set, so it is re-read from SolveRioColors whenever the
			// binding refreshes.
			var description = new Light { Xs = true }.Bind(x => x.TextColor, () => SolveRioColors.Text7)
				.Set(x => x.Translate = true)
				.Set(x => x.Text = "Focus on the vocabulary you need for what is up today.")
				.Set(x => x.Wrap = true);
			var fittedMiddle2 = new FittedMiddle();
			var actionIcon = new Icon { Of = "chevron-right", Sm = true };
			await fittedMiddle1.Add(icon);
			await middle1.Add(description);
			await fittedMiddle2.Add(actionIcon);
			// The order here sets the left-to-right placement: image, then text, then chevron.
			await row1.AddRange(fittedMiddle1,middle1, fittedMiddle2);
			await contentFrame1.Add(row1);
			// The title sits above the frame because it is added first.
			await AddRange(homePageTitle1,contentFrame1);
		}
	}
}
