/*
 * Builds the financial-aid page by creating every view first, then nesting them from the innermost
 * containers outwards, with the root spacer added to Body last. An outer spacer holds two framed
 * sections and a warning block. The first frame shows a title, a price sentence bound to the view
 * model, and an image. The second explains who the plan is for and has a button that calls
 * Model.TapTestQualify. The page ends with a centred bold heading and a small light note. Title
 * and heading colours are bound through OrIfDark, so each switches between two palette colours in
 * dark mode.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

[CacheView, Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Pro/CharityApplication.zbl")]
partial class CharityApplication : ScrollableNavBarPage, ITemplate<VM.Pages.CharityApplication>, ITemplate
{
	#pragma warning disable
	/// <summary>
	/// ViewModel.The supplies the view model that the bindings and tap handler below read, and the
	/// field is assigned when the page object is constructed.
	/// </summary>
	public VM.Pages.CharityApplication Model = ViewModel.The<VM.Pages.CharityApplication>();
	protected override async Task InitializeFromMarkup()
	{
		// The base markup is initialised before this page builds its own views and adds them to
		// Body.
		await base.InitializeFromMarkup();
		var __spacer1 = new Spacer();
		var __contentFrame1 = new ContentFrame();
		// Bottom padding is set to zero on this inner spacer, so the image is the last item in the
		// first frame with no extra padding below it.
		var __spacer2 = new Spacer {}.Set(x => x.Style.Padding.Bottom = 0);
		var __title1 = new Title { Translate = true }.Set(x => x.Text = "Financial Aid").Bind(x => x.TextColor, () => UI.UIExtensions.OrIfDark(Domain.SolveRioColors.Eggplant, Domain.SolveRioColors.Light3));
		var __vGap1 = new VGap();
		var __regular1 = new Regular { Translate = true }.Bind(x => x.Text, () => Model.PriceSentence).Set(x => x.TextAlignment = Zebble.Alignment.Center);
		var __image1 = new Zebble.ImageView {}.Set(x => x.Path = "Images/Lexi/Gift.png").Set(x => x.Alignment = Zebble.Alignment.Center).Set(x => x.Style.Height = 120);
		var __vGap2 = new VGap();
		var __contentFrame2 = new ContentFrame();
		var __spacer3 = new Spacer();
		var __title2 = new Title { Translate = true }.Set(x => x.Text = "Who is it for?").Bind(x => x.TextColor, () => UI.UIExtensions.OrIfDark(Domain.SolveRioColors.Eggplant, Domain.SolveRioColors.Light3));
		var __vGap3 = new VGap();
		var __regular2 = new Regular { Translate = true }.Set(x => x.Text = "This plan is only for people with significant financial hardship.").Set(x => x.TextAlignment = Zebble.Alignment.Center);
		var __vGap4 = new VGap();
		var __primaryButton1 = new PrimaryButton { Translate = true }.Set(x => x.Text = "Do I qualify?")
		.On(x => x.Tapped, () => Model.TapTestQualify());
		var __vGap5 = new VGap { Sm = true };
		var __spacer4 = new Spacer();
		var __bold1 = new Bold { Translate = true }.Set(x => x.Text = "Zero Abuse Tolerance").Bind(x => x.TextColor, () => UI.UIExtensions.OrIfDark(Domain.SolveRioColors.Eggplant, Domain.SolveRioColors.Light3)).Set(x => x.TextAlignment = Zebble.Alignment.Center);
		var __vGap6 = new VGap { Xs = true };
		var __light1 = new Light { Translate = true }.Set(x => x.Text = "The standard SolveRio prices are fair. Users suspected of abusing this charitable plan may be permanently banned.").Set(x => x.Xs = true).Set(x => x.TextAlignment = Zebble.Alignment.Center);
		var __vGap7 = new VGap();
		// Containers are filled innermost first: each spacer gets its children before it goes into
		// its frame, and the outer spacer is complete before it is added to Body.
		await __spacer2.AddRange(__title1, __vGap1, __regular1, __image1);
		await __spacer3.AddRange(__title2, __vGap3, __regular2, __vGap4, __primaryButton1);
		await __contentFrame1.Add(__spacer2);
		await __contentFrame2.Add(__spacer3);
		await __spacer4.AddRange(__bold1, __vGap6, __light1, __vGap7);
		await __spacer1.AddRange(__contentFrame1, __vGap2, __contentFrame2, __vGap5, __spacer4);
		await Body.Add(__spacer1);
	}
	#pragma warning restore
}
