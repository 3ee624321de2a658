/*
 * Provides a side menu that slides in from the left over a full-screen backdrop, and its view
 * model's IsExpanded flag drives it open and closed. The constructor subscribes to hardware back,
 * swipes and IsExpanded changes, and Dispose removes those same three subscriptions. A back press,
 * a left swipe or a tap on the backdrop only asks the model to hide. The view reacts to the
 * resulting IsExpanded change by animating. InitializeFromMarkup builds the menu tree bottom-up,
 * binding checked states and visibility to model values and sending taps to model methods.
 */
using Olive;
using System;
using System.Threading.Tasks;
using VM.Components;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;
using Zebble.Services.Css;
namespace UI.Modules
{
	[EscapeGCop("Auto-generated")]
	[SourceCode("Components/Nav/MainDrawer.zbl")]
	[CacheView]
	class MainDrawer : Stack, ITemplate<VM.Components.MainDrawer>
	{
		/// <summary>
		/// Read once when the view is built; every binding, tap handler and event subscription
		/// below works against this same Model instance.
		/// </summary>
		public VM.Components.MainDrawer Model = ViewModel.The<VM.Components.MainDrawer>();
		/// <summary>
		/// The backdrop covering the whole view. Drawer is added inside it at the end of
		/// InitializeFromMarkup, and a tap on it asks the model to close the menu.
		/// </summary>
		public Backstage Backstage = new Backstage();
		/// <summary>
		/// The sliding panel itself. Its opacity and X position are what ShowDrawer and HideDrawer
		/// animate.
		/// </summary>
		public Body Drawer = new Body();

		public MainDrawer ()
		{
			// Inserted at position 0 rather than appended, and OnHardwareBack checks args.Cancel
			// first, so the order of back handlers affects which one consumes a press.
			Nav.HardwareBack.InsertHandler(new System.Action<HardwareBackEventArgs>(OnHardwareBack), 0, "/Users/builder/clone/App.UI/Components/Nav/MainDrawer.zbl.cs", 12);
			Swiped.Handle(new System.Action<SwipedEventArgs>(OnSwiped), "/Users/builder/clone/App.UI/Components/Nav/MainDrawer.zbl.cs", 13);
			// Each of these three subscriptions has a matching removal in Dispose. Without that,
			// the model's IsExpanded event would keep a reference to this view and call into it
			// after disposal.
			Model.IsExpanded.Changed += OnIsExpandedChanged;
		}
		public override async System.Threading.Tasks.Task OnInitializing()
		{
			await base.OnInitializing();
			Model.Refresh();
		}
		public override void Dispose()
		{
			// A freshly created delegate still removes the earlier subscription, because delegates
			// for the same method on the same target compare equal.
			Nav.HardwareBack.RemoveHandler(new System.Action<HardwareBackEventArgs>(OnHardwareBack));
			Swiped.RemoveHandler(new System.Action<SwipedEventArgs>(OnSwiped));
			Model.IsExpanded.Changed -= OnIsExpandedChanged;
			base.Dispose();
		}
		void OnHardwareBack(HardwareBackEventArgs args)
		{
			// Another handler already consumed this press, so it is left alone.
			if (args.Cancel) return;
			// With the menu closed, the back press passes through untouched and normal back
			// navigation applies.
			if (Model.IsExpanded == false) return;
			Model.HideDrawer();
			// Marks the press as consumed, so closing the menu is the whole effect of this back
			// press.
			args.Cancel = true;
		}
		void OnSwiped(SwipedEventArgs args)
		{
			// Only a leftward swipe closes the menu, matching the direction it slides out. All
			// other directions are ignored.
			if (args.Direction != Zebble.Direction.Left) return;
			// Goes through the model instead of calling HideDrawer here, so IsExpanded changes and
			// OnIsExpandedChanged runs the animation. The same holds for the back and backdrop
			// paths.
			Model.HideDrawer();
		}
		void OnIsExpandedChanged()
		{
			// The event handler is synchronous, so the show or hide animation is started with
			// RunInParallel instead of being awaited.
			if ((bool)Model.IsExpanded) ShowDrawer().RunInParallel();
			else HideDrawer().RunInParallel();
		}
		/// <summary>
		/// Order matters: the root view is made visible before anything can be seen, then the
		/// backdrop appears, then the panel slides from X -50 and opacity 0 to X 0 and opacity 1.
		/// </summary>
		async System.Threading.Tasks.Task ShowDrawer()
		{
			this.Visible(true);
			await Backstage.Show();
			await UIExtensions.AnimateSwiftAsync(Drawer, new System.Action<View>(x => x.Opacity(1).X(0)), AnimationEasing.EaseIn);
		}
		/// <summary>
		/// The reverse of ShowDrawer: the panel slides out first, then the backdrop hides, and the
		/// root view is hidden last so it stops covering the screen.
		/// </summary>
		async System.Threading.Tasks.Task HideDrawer()
		{
			await UIExtensions.AnimateSwiftAsync(Drawer, new System.Action<View>(x => x.Opacity(0).X(-50)), AnimationEasing.EaseIn);
			await Backstage.Hide();
			this.Hide();
		}
		protected override async System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// Positioned absolutely at 0,0 with full width and height so it overlays the page, and
			// invisible until the first ShowDrawer.
			Absolute=true;
			this.Width(100.Percent());this.Height(100.Percent());Visible=false;Style.Y = 0;Style.X = 0;
			Backstage.Id="Backstage";Backstage.On<Backstage, TouchEventArgs>(v=>v.Tapped, new System.Action(()=>Model.HideDrawer()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 941);
			// The panel starts at opacity 0 and X -50, the same state HideDrawer leaves it in, so
			// every opening animates from the same point. Its width is 80% of the view, and its
			// background follows the bound Domain colour.
			Drawer.Id="Drawer";Drawer.Opacity=0.00f;Drawer.Bind<Body>("BackgroundColor", new System.Func<Olive.IBindable>(()=>Domain.SolveRioColors.Frame)).Set<Body>(x=>x.Style.X = -50).Set<Body>(x=>x.Style.Width(80.Percent()));
			var _safeArea1 = new SafeArea();
			var _vStickyScroll1 = new VStickyScroll();
			var _body1 = new Body();
			// The Ignored bindings in this method drop an element out of layout while the bound
			// value is true. Here the logo is ignored on small devices, and the upgrade button's
			// container on the next line is ignored for Pro sessions.
			var _solveRioImage1 = new SolveRioImage { Path="images/logo.png", Stretch=Stretch.Default }.Bind<SolveRioImage>("Ignored", new System.Func<Olive.IBindable>(()=>Domain.Session.SmallDevice)).Set<SolveRioImage>(x=>x.Style.Height = 60);
			var _center1 = new Center().Bind<Center>("Ignored", new System.Func<Olive.IBindable>(()=>Domain.Session.Pro)).Set<Center>(x=>x.Style.Margin.Bottom(12));
			var _primaryButton1 = new PrimaryButton { Text="Get SolveRio Pro", Translate=true }.On<PrimaryButton, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapUpgrade()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 961).Set<PrimaryButton>(x=>x.Style.Width(80.Percent())).Set<PrimaryButton>(x=>x.Style.Padding(10));

			var _item1 = new Item();
			var _middleRow1 = new MiddleRow();
			var _icon1 = new Icon { Sm=true, Of="tablet" };
			var _label1 = new Label { Text="Theme", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _switchGroup1 = new SwitchGroup().Set<SwitchGroup>(x=>x.Style.Margin.Left(7.5F));
			// Both theme switches take their checked state from the model through bindings, and a
			// tap only calls the model. The switch display changes only when IsDarkTheme or
			// IsLightTheme changes.
			var _iconSwitch1 = new IconSwitch { Of="moon" }.Bind<IconSwitch>("Checked", new System.Func<Olive.IBindable>(()=>Model.IsDarkTheme)).On<IconSwitch, TouchEventArgs>(v=>v.Tapped, new System.Action(()=>Model.TapDarkTheme()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 977);
			var _iconSwitch2 = new IconSwitch { Of="sun" }.Bind<IconSwitch>("Checked", new System.Func<Olive.IBindable>(()=>Model.IsLightTheme)).On<IconSwitch, TouchEventArgs>(v=>v.Tapped, new System.Action(()=>Model.TapLightTheme()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 981);
			var _hRule1 = new HRule();

			var _item2 = new Item();
			var _middleRow2 = new MiddleRow();
			var _volumeIcon1 = new VolumeIcon();
			var _label2 = new Label { Text="Pronounce", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			// This toggle reacts to its Changed event rather than to taps, and reports to the
			// model, which owns AutoPronounce.
			var _toggle1 = new Toggle().Bind<Toggle>("Checked", new System.Func<Olive.IBindable>(()=>Model.AutoPronounce)).On<Toggle, bool>(v=>v.Changed, new System.Action(()=>Model.TapAutoPronounce()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 995).Set<Toggle>(x=>x.Style.Margin.Left(7.5F));
			// Both this rule and the Hybrid row on the next line disappear when HideHybrid is
			// true. The rule after the Hybrid row is instead ignored while IsHybrid is true.
			var _hRule2 = new HRule().Bind<HRule>("Ignored", new System.Func<Olive.IBindable>(()=>Model.HideHybrid));

			var _item3 = new Item().Bind<Item>("Ignored", new System.Func<Olive.IBindable>(()=>Model.HideHybrid));
			var _middleRow3 = new MiddleRow();
			var _icon2 = new Icon { Sm=true, Of="server" };
			var _label3 = new Label { Text="Hybrid", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _toggle2 = new Toggle().Bind<Toggle>("Checked", new System.Func<Olive.IBindable>(()=>Model.IsHybrid)).On<Toggle, bool>(v=>v.Changed, new System.Action(()=>Model.TapHybrid()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1010).Set<Toggle>(x=>x.Style.Margin.Left(7.5F));
			var _hRule3 = new HRule().Bind<HRule>("Ignored", new System.Func<Olive.IBindable>(()=>Model.IsHybrid));

			var _item4 = new Item().On<Item, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapPreferences()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1015);
			var _middleRow4 = new MiddleRow();
			var _icon3 = new Icon { Sm=true, Of="settings" };
			var _label4 = new Label { Text="More Settings", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _caretIcon1 = new CaretIcon().Set<CaretIcon>(x=>x.Style.Margin.Left(7.5F));
			var _hRule4 = new HRule { Thick=true };

			// The binding inverts IsHybrid, so Account Settings shows only in hybrid mode. For
			// example, IsHybrid false becomes true and Ignored is set, while IsHybrid true becomes
			// false and the row shows.
			var _item5 = new Item().On<Item, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapAccountSettings()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1028).Bind<Item, bool, bool>("Ignored", new System.Func<Olive.Bindable<bool>>(()=>Model.IsHybrid), new System.Func<bool, bool>(x => !x));
			var _middleRow5 = new MiddleRow();
			var _icon4 = new Icon { Sm=true, Of="user-check" };
			var _label5 = new Label { Text="Account Settings", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _caretIcon2 = new CaretIcon().Set<CaretIcon>(x=>x.Style.Margin.Left(7.5F));
			var _hRule5 = new HRule();

			var _item6 = new Item().On<Item, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapMyInterests()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1041);
			var _middleRow6 = new MiddleRow();
			var _icon5 = new Icon { Sm=true, Of="quote" };
			var _label6 = new Label { Text="My Interests", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _caretIcon3 = new CaretIcon().Set<CaretIcon>(x=>x.Style.Margin.Left(7.5F));
			var _hRule6 = new HRule();

			var _item7 = new Item().On<Item, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapSync()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1053);
			var _middleRow7 = new MiddleRow();
			// A fixed-width stack holds the sync icon with a badge floating at its top right.
			var _stack1 = new Stack().Set<Stack>(x=>x.Style.Width(21.6F));
			var _icon6 = new Icon { Sm=true, Of="repeat" };
			// Inverted like the Account Settings row, so the badge is ignored while SyncBadge is
			// false and shows only while it is true.
			var _floating1 = new Floating { TopRight=true }.Bind<Floating, bool, bool>("Ignored", new System.Func<Olive.Bindable<bool>>(()=>Model.SyncBadge), new System.Func<bool, bool>(x => !x));
			var _smBadge1 = new SmBadge { Dense=true };
			var _label7 = new Label { Text="Sync devices", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _hRule7 = new HRule { Thick=true };

			var _item8 = new Item().On<Item, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapChromeExtension()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1069);
			var _middleRow8 = new MiddleRow();
			var _icon7 = new Icon { Sm=true, Of="chrome-extension" };
			var _label8 = new Label { Text="Chrome Extension", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F));
			var _hRule8 = new HRule();

			var _item9 = new Item().On<Item, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapSupport()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1079);
			var _middleRow9 = new MiddleRow();
			var _icon8 = new Icon { Sm=true, Of="tool" };
			var _label9 = new Label { Text="Support & feedback", Translate=true }.Set<Label>(x=>x.Style.Margin.Left(7.5F)).Set<Label>(x=>x.Style.Margin.Right(7.5F));
			var _caretIcon4 = new CaretIcon();
			var _hRule9 = new HRule().Set<HRule>(x=>x.Style.Margin.Bottom(30));

			var _row1 = new Row().Set<Row>(x=>x.Style.Padding(null, 20.0F, 0.0F));
			var _secondaryButton1 = new SecondaryButton { Text="About us", Dense=true, AdjustFont=8, Translate=true }.On<SecondaryButton, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapAbout()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1095).Bind<SecondaryButton>("TextColor", new System.Func<Olive.IBindable>(()=>Domain.SolveRioColors.Text)).Set<SecondaryButton>(x=>x.Style.Margin.Right(7.5F));
			var _secondaryButton2 = new SecondaryButton { Text="Privacy", Dense=true, AdjustFont=8, Translate=true }.On<SecondaryButton, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapPrivacy()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1100).Bind<SecondaryButton>("TextColor", new System.Func<Olive.IBindable>(()=>Domain.SolveRioColors.Text)).Set<SecondaryButton>(x=>x.Style.Margin.Right(7.5F));
			var _secondaryButton3 = new SecondaryButton { Text="Share", AdjustFont=8, Dense=true, Translate=true }.On<SecondaryButton, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapShare()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1105).Bind<SecondaryButton>("TextColor", new System.Func<Olive.IBindable>(()=>Domain.SolveRioColors.Text));

			// The whole spacer is the tap target for the video guide, not just the icon and text
			// inside it.
			var _spacer1 = new Spacer { Sm=true }.On<Spacer, TouchEventArgs>(v=>v.Tapped, new System.Func<System.Threading.Tasks.Task>(()=>Model.TapVideoGuide()), "/Users/builder/clone/App.UI/.zebble-generated.cs", 1108);
			var _center2 = new Center().Set<Center>(x=>x.Style.BorderRadius=7.5F).Set<Center>(x=>x.Style.Padding(6)).Set<Center>(x=>x.Style.Border=1).Set<Center>(x=>x.Style.Border.Color=Domain.SolveRioColors.Light2);
			var _icon9 = new Icon { Xs=true, Of="play-circle" }.Set<Icon>(x=>x.Style.Margin.Left(7.5F));
			var _bold1 = new Bold { Text="Learn how to use SolveRio", Translate=true, Xs=true }.Bind<Bold>("TextColor", new System.Func<Olive.IBindable>(()=>Domain.SolveRioColors.Text)).Set<Bold>(x=>x.Style.Margin.Left(7.5F)).Set<Bold>(x=>x.Style.Width = Length.AutoStrategy.Content);
			// The text comes entirely from the model's VersionMessage binding.
			var _info1 = new Info { Translate=true }.Bind<Info>("Text", new System.Func<Olive.IBindable>(()=>Model.VersionMessage)).Set<Info>(x=>x.Style.Margin.Bottom(12));

			// The tree is assembled from the leaves upward: inner containers are filled before
			// being added to their parents. The root receives Backstage last, so the finished menu
			// attaches in a single step.
			await _floating1.Add<SmBadge>(_smBadge1, false);
			await _stack1.AddRange<View>(new View[] { _icon6, _floating1 });
			await _middleRow1.AddRange<View>(new View[] { _icon1, _label1 });
			await _switchGroup1.AddRange<View>(new View[] { _iconSwitch1, _iconSwitch2 });
			await _middleRow2.AddRange<View>(new View[] { _volumeIcon1, _label2 });
			await _middleRow3.AddRange<View>(new View[] { _icon2, _label3 });
			await _middleRow4.AddRange<View>(new View[] { _icon3, _label4, _caretIcon1 });
			await _middleRow5.AddRange<View>(new View[] { _icon4, _label5, _caretIcon2 });
			await _middleRow6.AddRange<View>(new View[] { _icon5, _label6, _caretIcon3 });
			await _middleRow7.AddRange<View>(new View[] { _stack1, _label7 });
			await _middleRow8.AddRange<View>(new View[] { _icon7, _label8 });
			await _middleRow9.AddRange<View>(new View[] { _icon8, _label9, _caretIcon4 });
			await _center1.Add<PrimaryButton>(_primaryButton1, false);
			await _item1.AddRange<View>(new View[] { _middleRow1, _switchGroup1 });
			await _item2.AddRange<View>(new View[] { _middleRow2, _toggle1 });
			await _item3.AddRange<View>(new View[] { _middleRow3, _toggle2 });
			await _item4.Add<MiddleRow>(_middleRow4, false);
			await _item5.Add<MiddleRow>(_middleRow5, false);
			await _item6.Add<MiddleRow>(_middleRow6, false);
			await _item7.Add<MiddleRow>(_middleRow7, false);
			await _item8.Add<MiddleRow>(_middleRow8, false);
			await _item9.Add<MiddleRow>(_middleRow9, false);
			await _row1.AddRange<View>(new View[] { _secondaryButton1, _secondaryButton2, _secondaryButton3 });
			// The array order is the on-screen order: logo, upgrade button, then each item
			// followed by its rule, and the footer buttons row last.
			await _body1.AddRange<View>(new View[] { _solveRioImage1, _center1, _item1, _hRule1, _item2, _hRule2, _item3, _hRule3, _item4, _hRule4, _item5, _hRule5, _item6, _hRule6, _item7, _hRule7, _item8, _hRule8, _item9, _hRule9, _row1 });
			await _center2.AddRange<View>(new View[] { _icon9, _bold1 });
			await _vStickyScroll1.Add<Body>(_body1, false);
			await _spacer1.Add<Center>(_center2, false);
			// Only the body scrolls. The video guide link and the version text sit under the
			// scroll area inside the safe area.
			await _safeArea1.AddRange<View>(new View[] { _vStickyScroll1, _spacer1, _info1 });
			await Drawer.Add<SafeArea>(_safeArea1, false);
			// Drawer is nested inside Backstage, so hiding the backdrop also hides the panel.
			await Backstage.Add<Body>(Drawer, false);
			await Add<Backstage>(Backstage, false);
		}
		/// <summary>
		/// A row of fixed height 32 used for every menu entry.
		/// </summary>
		class Item : Row
		{
			public Item()
			{
				this.Height(32).Margin(null, 15.0F, 7.5F, null);
			}
		}
		/// <summary>
		/// Lays its children out horizontally, placing an icon next to its label.
		/// </summary>
		class MiddleRow : Middle
		{
			public MiddleRow()
			{
				this.Set<MiddleRow>(x=>x.Direction=RepeatDirection.Horizontal);
			}
		}
		/// <summary>
		/// This nested Label derives from Bold, so every Label created in this class is bold text
		/// with font size 13 and a small padding.
		/// </summary>
		class Label : Bold
		{
			public Label()
			{
				this.Padding(null, null, 3.0F, null, null, null, null).Font(13.0F);
			}
		}
	}
}
#pragma warning restore
