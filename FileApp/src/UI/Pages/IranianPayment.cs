/*
 * Builds a payment page in the same pattern as the other pages. It has a close icon that calls
 * Model.TapGoHome, a centred image, and a large view-prices button in the palette's red. These are
 * followed by a benefits carousel, a half-width store button whose text comes from the model, and
 * a membership footer. Tap handlers here are passed as method groups, so each one is tied to the
 * Model instance held when the page builds its views.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

[CacheView, Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Pro/IranianPayment.zbl")]
partial class IranianPayment : ScrollablePage, ITemplate<VM.Pages.IranianPayment>, ITemplate
{
	#pragma warning disable
	public VM.Pages.IranianPayment Model = ViewModel.The<VM.Pages.IranianPayment>();
	protected override async Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		var __spacer1 = new Spacer();
		var __row1 = new Row();
		var __hGap1 = new HGap();
		// Passing Model.TapGoHome as a method group binds to the current Model object. If the
		// Model field were later replaced, this handler would still call the earlier instance.
		var __xIcon1 = new XIcon {}.On(x => x.Tapped, Model.TapGoHome);
		var __vGap1 = new VGap();
		var __center1 = new Center();
		var __hGap2 = new HGap { Sm = true };
		// The image is fitted to 90 percent of the row's width, its height follows its content,
		// and a small gap sits on each side.
		var __icon1 = new Icon {}.Set(x => x.Path = "Images/Lexi/iranian-payment.png").Set(x => x.Stretch = Zebble.Stretch.Fit).Set(x => x.Style.Height = Zebble.Length.AutoStrategy.Content).Set(x => x.Style.Width = 90.Percent());
		var __hGap3 = new HGap { Sm = true };
		var __vGap2 = new VGap { Lg = true };
		var __center2 = new Center();
		// The background is bound rather than set, so it follows SolveRioColors.Red if that value
		// changes, for example with the theme.
		var __primaryButton1 = new PrimaryButton {}.Set(x => x.Text = "مشاهده قیمت ها").Set(x => x.Lg = true)
		.On(x => x.Tapped, Model.TapViewPrices).Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Red).Set(x => x.Style.Width = 70.Percent());
		var __vGap3 = new VGap { Sm = true };
		var __modules_ProBenefitsCarousel1 = new UI.Modules.ProBenefitsCarousel();
		var __spacer2 = new Spacer();
		var __center3 = new Center();
		// The store button takes its label from Model.BuyFromStoreButtonText and fills 50 percent
		// of the width.
		var __accentButton1 = new AccentButton { Xxs = true }.Bind(x => x.Text, () => Model.BuyFromStoreButtonText).Set(x => x.Style.Width = 50.Percent())
		.On(x => x.Tapped, Model.TapBuyFromStore);
		var __spacer3 = new Spacer();
		var __vGap4 = new VGap { Sm = true };
		// The footer's Model is copied once from Model.MembershipFooter rather than bound.
		var __membershipFooter1 = new MembershipFooter {}.Set(x => x.Model = Model.MembershipFooter);
		var __vGap5 = new VGap { Sm = true };
		await __row1.AddRange(__hGap1, __xIcon1);
		await __center1.AddRange(__hGap2, __icon1, __hGap3);
		await __center2.Add(__primaryButton1);
		await __center3.Add(__accentButton1);
		await __spacer1.AddRange(__row1, __vGap1, __center1, __vGap2, __center2);
		await __spacer2.Add(__center3);
		await __spacer3.AddRange(__vGap4, __membershipFooter1, __vGap5);
		// Body receives five children in order: the top spacer, a gap, the carousel, the store
		// button spacer and the footer spacer.
		await Body.AddRange(__spacer1, __vGap3, __modules_ProBenefitsCarousel1, __spacer2, __spacer3);
	}
	#pragma warning restore
}
