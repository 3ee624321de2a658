/*
 * Builds the page where the user picks a way to get more hearts. The top area has a close icon, an
 * icon, and a title whose icon and text are bound to the view model. Below it, a tappable frame
 * offers Pro and shows the title icon beside an infinity sign in a corner badge. Four HeartsItem
 * rows follow, and each one gets an icon name, header, description, a count bound from the model,
 * and its own tap handler. Views are created first and nested bottom-up, and Body receives the
 * root spacer plus a trailing large gap.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

[CacheView, Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Pro/EarnHearts.zbl")]
partial class EarnHearts : ScrollablePage, ITemplate<VM.Pages.EarnHearts>, ITemplate
{
	#pragma warning disable
	public VM.Pages.EarnHearts Model = ViewModel.The<VM.Pages.EarnHearts>();
	protected override async Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		var __spacer1 = new Spacer();
		var __row1 = new Row();
		var __filler1 = new Filler();
		// The close icon calls Model.TapBack, which is the same handler the last hearts row uses.
		var __xIcon1 = new XIcon {}.On(x => x.Tapped, () => Model.TapBack());
		var __vGap1 = new VGap { Sm = true };
		var __center1 = new Center();
		var __icon1 = new Icon { Xl = true }.Bind(x => x.Of, () => Model.TitleIcon);
		var __vGap2 = new VGap { Sm = true };
		var __title1 = new Title { Translate = true }.Bind(x => x.Text, () => Model.TitleText);
		var __vGap3 = new VGap { Sm = true };
		var __title2 = new Title { Translate = true }.Set(x => x.Text = "choose an option to get more").Set(x => x.Sm = true);
		var __vGap4 = new VGap();
		// The whole Pro frame is the tap target for Model.TapPro, and it is inset by 7.5 on its
		// left and right.
		var __contentFrame1 = new ContentFrame { Sm = true }.Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Frame)
		.On(x => x.Tapped, () => Model.TapPro()).Set(x => x.Style.Margin(left: 7.5f, right: 7.5f));
		// The Floating view with TopRight set holds the badge row of title icon, tiny gap and
		// infinity sign, while the stack holds the centred Pro content. Both are added to the
		// frame together further down.
		var __floating1 = new Floating { TopRight = true };
		var __fittedRow1 = new FittedRow();
		var __icon2 = new Icon { Sm = true }.Bind(x => x.Of, () => Model.TitleIcon);
		var __hGap1 = new HGap { Xxs = true };
		var __fittedMiddle1 = new FittedMiddle();
		// The infinity sign is drawn in the palette's red at a fixed width of 15.
		var __regular1 = new Regular {}.Set(x => x.Text = "∞").Bind(x => x.TextColor, () => Domain.SolveRioColors.Red).Set(x => x.Style.Width = 15);
		var __stack1 = new Zebble.Stack();
		var __center2 = new Center();
		var __icon3 = new Icon { Xxl = true }.Set(x => x.Of = "pro");
		var __vGap5 = new VGap { Sm = true };
		var __bold1 = new Bold { Translate = true }.Set(x => x.Text = "Get Unlimited hearts").Set(x => x.Lg = true).Set(x => x.TextAlignment = Zebble.Alignment.Center);
		var __vGap6 = new VGap { Xxs = true };
		var __regular2 = new Regular { Translate = true }.Set(x => x.Text = "Upgrade to SolveRio Pro").Set(x => x.TextAlignment = Zebble.Alignment.Center).Set(x => x.Xs = true);
		var __vGap7 = new VGap { Sm = true };
		// Each item's Icon, HeaderText and Description are set here before the item is added to
		// the page. Count is bound to a text value from the model, and Tapped goes to the matching
		// model action.
		var __heartsItem1 = new EarnHearts.HeartsItem {}.Set(x => x.Icon = "ads").Set(x => x.HeaderText = "Watch Ads").Set(x => x.Description = "Watch a 15s Ad and get a heart").Bind(x => x.Count, () => Model.AdPointsText)
		.On(x => x.Tapped, () => Model.TapWatchAds());
		var __vGap8 = new VGap { Xs = true };
		var __heartsItem2 = new EarnHearts.HeartsItem {}.Set(x => x.Icon = "brain2").Set(x => x.HeaderText = "Uncover words").Set(x => x.Description = "Uncover 100 words and get hearts").Bind(x => x.Count, () => Model.DiscoverPointsText)
		.On(x => x.Tapped, () => Model.TapUncover());
		var __vGap9 = new VGap { Xs = true };
		var __heartsItem3 = new EarnHearts.HeartsItem {}.Set(x => x.Icon = "add-friend").Set(x => x.HeaderText = "Invite Friends").Set(x => x.Description = "You’ll get the hearts when they join").Bind(x => x.Count, () => Model.FriendPointsText)
		.On(x => x.Tapped, () => Model.TapFriends());
		var __vGap10 = new VGap { Xs = true };
		// Tapping the waiting row calls Model.TapBack, so it leaves the page instead of starting
		// an action of its own.
		var __heartsItem4 = new EarnHearts.HeartsItem {}.Set(x => x.Icon = "time").Set(x => x.HeaderText = "Wait 24 hours").Set(x => x.Description = "You’ll get 3 hearts every day").Bind(x => x.Count, () => Model.DailyFreePointsText)
		.On(x => x.Tapped, () => Model.TapBack());
		var __vGap11 = new VGap { Lg = true };
		await __fittedMiddle1.Add(__regular1);
		await __fittedRow1.AddRange(__icon2, __hGap1, __fittedMiddle1);
		await __center2.Add(__icon3);
		await __floating1.Add(__fittedRow1);
		await __stack1.AddRange(__center2, __vGap5, __bold1, __vGap6, __regular2);
		await __row1.AddRange(__filler1, __xIcon1);
		await __center1.Add(__icon1);
		await __contentFrame1.AddRange(__floating1, __stack1);
		// The order of this list is the top-to-bottom order on screen, with a small gap between
		// each pair of hearts rows.
		await __spacer1.AddRange(__row1, __vGap1, __center1, __vGap2, __title1, __vGap3, __title2, __vGap4, __contentFrame1, __vGap7, __heartsItem1, __vGap8, __heartsItem2, __vGap9, __heartsItem3, __vGap10, __heartsItem4);
		await Body.AddRange(__spacer1, __vGap11);
	}
	#pragma warning restore
}
