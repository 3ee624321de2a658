/*
 * Defines style rules for views under a NavigationBar on a NavBarPage, each rule pairing a Matches
 * test with an Apply step that writes fixed values into view.Css. Matches first checks the view's
 * own type, class or pseudo state when the selector names one. It then climbs the ancestor chain
 * in a set order: an element id if the selector has one, then a NavigationBar, then a NavBarPage.
 * It returns false at the first missing link. Apply mirrors the declarations in the CssBody
 * attribute and completes synchronously, and the rules share no state.
 */
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;

	/// <summary>
	/// Styles the title of a navigation bar on a NavBarPage with dark text, a 19px font, 6px top
	/// padding and centred text and background image.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("", "NavBarPage NavigationBar > #Title")]
	[CssBody("color: #3A1251; background-position: center; text-align: center; font-size: 19px; padding-top: 6px;")]
	class NavBarPageNavigationBarTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Starting from the parent means only a view whose immediate parent is a NavigationBar
			// can pass the next test; deeper descendants fail it.
			view = view.parent;
			if (view is not NavigationBar) return false;
			// The NavBarPage search climbs from the NavigationBar found above, so the page must
			// sit above the bar for the rule to match.
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Each assignment maps one CssBody declaration; both background-position and
			// text-align centre become Alignment.Middle.
			view.Css.Font.Size = 19;
			view.Css.Padding.Top = 6;
			view.Css.TextColor = "#3A1251";
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			view.Css.TextAlignment = Alignment.Middle;
			// Nothing is awaited, so an already completed task is returned.
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles TextViews with the skip-button class inside a navigation bar on a NavBarPage.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:70", "NavBarPage NavigationBar TextView.skip-button")]
	[CssBody("height: 40px; width: calc(\"Content\"); padding: 0px 10px 0 10px; margin-top: 10px; color: white; text-align: center;")]
	class NavBarPageNavigationBarTextViewSkipButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The type and class tests run before any tree walk, so most views are rejected
			// without climbing their ancestors.
			if (view is not TextView || !HasClass(view, "skip-button")) return false;
			// view is reused to hold the NavigationBar, so the NavBarPage search below starts from
			// the bar rather than from the text view.
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast relies on the TextView test in Matches for this rule.
			var view = (TextView)untypedView;
			view.Css.Height = 40;
			// Width follows the text content instead of a fixed number, matching calc("Content")
			// in the CssBody.
			view.Css.Width = Length.AutoStrategy.Content;
			// Zero padding top and bottom and 10 on each side, as in the shorthand 0px 10px 0
			// 10px.
			view.Css.Padding(top: 0, right: 10, bottom: 0, left: 10);
			view.Css.Margin.Top = 10;
			view.Css.TextColor = Colors.White;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives 15px right padding; Matches requires only a NavigationBar ancestor inside a NavBarPage
	/// and does not look at the view's id.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:70", "NavBarPage NavigationBar #Right")]
	[CssBody("padding-right: 15px;")]
	class NavBarPageNavigationBarRightCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding.Right = 15;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives a 5px right margin to views under an element with id Right, which must itself sit in a
	/// NavigationBar on a NavBarPage.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("", "NavBarPage NavigationBar #Right ImageView")]
	[CssBody("margin-right: 5px;")]
	class NavBarPageNavigationBarRightImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Ancestry is checked in a fixed nesting order: Right first, then a NavigationBar
			// above Right, then a NavBarPage above that bar. Any other nesting order makes the
			// rule fail.
			view = CssEngine.FindParentById(view, "Right");
			if (view == null) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.Margin.Right = 5;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the right margin to zero for Stack views under Right, using the same three-level
	/// ancestry test.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:72", "NavBarPage NavigationBar #Right Stack")]
	[CssBody("margin-right: 0;")]
	class NavBarPageNavigationBarRightStackCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Right");
			if (view == null) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Stack)untypedView;
			view.Css.Margin.Right = 0;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the right margin to zero for Button views under Right, using the same three-level
	/// ancestry test.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:72", "NavBarPage NavigationBar #Right Button")]
	[CssBody("margin-right: 0;")]
	class NavBarPageNavigationBarRightButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Right");
			if (view == null) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.Margin.Right = 0;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the right margin to zero for TextView views under Right, using the same three-level
	/// ancestry test.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:72", "NavBarPage NavigationBar #Right TextView")]
	[CssBody("margin-right: 0;")]
	class NavBarPageNavigationBarRightTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Right");
			if (view == null) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Margin.Right = 0;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles FullMapButton inside Right as a 40px square with a map icon background, a 14px font
	/// and a 10px top margin.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:73", "NavBarPage NavigationBar #Right #FullMapButton")]
	[CssBody("width: 40px; height: 40px; background-image: url(\"Images/Icons/black/knowledgemap.png\"); font-size: 14px; margin-top: 10px;")]
	class NavBarPageNavigationBarRightFullMapButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Right");
			if (view == null) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 40;
			view.Css.Width = 40;
			view.Css.Font.Size = 14;
			view.Css.Margin.Top = 10;
			// The image path is written exactly as in the url() value of the CssBody.
			view.Css.BackgroundImagePath = "Images/Icons/black/knowledgemap.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives 15px left padding, the counterpart of the right padding above; only ancestry is
	/// tested.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("", "NavBarPage NavigationBar #Left")]
	[CssBody("padding-left: 15px;")]
	class NavBarPageNavigationBarLeftCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding.Left = 15;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Base sizing for navigation-bar image views: a 40px square with 3px padding on every side and
	/// the margins listed in the CssBody.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:76", "NavBarPage NavigationBar ImageView")]
	[CssBody("margin: 8px 0; padding: 3px; height: 40px; width: 40px; margin-right: 10px; margin-top: 7px;")]
	class NavBarPageNavigationBarImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.Height = 40;
			view.Css.Width = 40;
			view.Css.Padding(top: 3, right: 3, bottom: 3, left: 3);
			// The margin shorthand runs first and the single-side settings after it, so the later
			// ones win. Top 8 becomes 7 and right 0 becomes 10, which leaves top 7, right 10,
			// bottom 8 and left 0. Reversing the order would keep 8 and 0.
			view.Css.Margin(left: 0, right: 0, top: 8, bottom: 8);
			view.Css.Margin.Right = 10;
			view.Css.Margin.Top = 7;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the home icon on ImageViews with class home; their size and spacing come from the
	/// general ImageView rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:76", "NavBarPage NavigationBar ImageView.home")]
	[CssBody("background-image: url(\"Images/Icons/Nav/home_white.png\");")]
	class NavBarPageNavigationBarImageViewHomeCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Each icon rule tests a single class on its own, so a view holding several of these
			// classes passes several icon rules.
			if (view is not ImageView || !HasClass(view, "home")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/Nav/home_white.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the back chevron icon on ImageViews with class back.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:76", "NavBarPage NavigationBar ImageView.back")]
	[CssBody("background-image: url(\"Images/Icons/black/chevron-left.png\");")]
	class NavBarPageNavigationBarImageViewBackCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "back")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/black/chevron-left.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the settings icon on ImageViews with class setting.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:76", "NavBarPage NavigationBar ImageView.setting")]
	[CssBody("background-image: url(\"Images/Icons/black/settings.png\");")]
	class NavBarPageNavigationBarImageViewSettingCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "setting")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/black/settings.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the close icon on ImageViews with class close, using the path exactly as the CssBody
	/// gives it.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:78", "NavBarPage NavigationBar ImageView.close")]
	[CssBody("background-image: url(\"Images/Icons/white/x.png.png\");")]
	class NavBarPageNavigationBarImageViewCloseCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "close")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/white/x.png.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the rotate icon on ImageViews with class previous.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:76", "NavBarPage NavigationBar ImageView.previous")]
	[CssBody("background-image: url(\"Images/Icons/white/rotate-ccw.png\");")]
	class NavBarPageNavigationBarImageViewPreviousCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "previous")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/white/rotate-ccw.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the plus icon on ImageViews with class add.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:80", "NavBarPage NavigationBar ImageView.add")]
	[CssBody("background-image: url(\"Images/Icons/white/plus.png\");")]
	class NavBarPageNavigationBarImageViewAddCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "add")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/white/plus.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the sort icon on ImageViews with class sort.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("", "NavBarPage NavigationBar ImageView.sort")]
	[CssBody("background-image: url(\"Images/Icons/black/sort.png\");")]
	class NavBarPageNavigationBarImageViewSortCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "sort")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/black/sort.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives ImageViews with class menu the settings icon and 8px padding. The general ImageView
	/// rule sets 3px on the same property, so whichever Apply runs last decides the padding.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:84", "NavBarPage NavigationBar ImageView.menu")]
	[CssBody("background-image: url(\"Images/Icons/black/settings.png\"); padding: 8px;")]
	class NavBarPageNavigationBarImageViewMenuCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "menu")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			// Named arguments make the order of sides irrelevant; all four are 8.
			view.Css.Padding(left: 8, top: 8, right: 8, bottom: 8);
			view.Css.BackgroundImagePath = "Images/Icons/black/settings.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives ImageViews with class notification-icon the bell icon and 8px padding on every side.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:84", "NavBarPage NavigationBar ImageView.notification-icon")]
	[CssBody("background-image: url(\"Images/Icons/black/bell.png\"); padding: 8px;")]
	class NavBarPageNavigationBarImageViewNotificationIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not ImageView || !HasClass(view, "notification-icon")) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.Padding(left: 8, top: 8, right: 8, bottom: 8);
			view.Css.BackgroundImagePath = "Images/Icons/black/bell.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sizes image views in the small pseudo state to a 32px square with a 10px top margin.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:84", "NavBarPage NavigationBar ImageView:small")]
	[CssBody("width: 32px; height: 32px; margin-top: 10px;")]
	class NavBarPageNavigationBarImageViewSmallCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This rule reads PseudoCssState instead of the class list and looks for small as a
			// whole word, so a state such as smaller does not match.
			if (view is not ImageView || !view.PseudoCssState.ContainsWholeWord("small", true)) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.Height = 32;
			view.Css.Width = 32;
			view.Css.Margin.Top = 10;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Fixes the Notification container at 40px wide; only ancestry is tested.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:84", "NavBarPage NavigationBar #Notification")]
	[CssBody("width: 40px;")]
	class NavBarPageNavigationBarNotificationCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 40;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Draws a small red dot at a fixed spot inside Notification.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/_Core.scss:87", "NavBarPage NavigationBar #Notification .new-message")]
	[CssBody("width: 8px; height: 8px; border-radius: 4px; background: red; position: absolute; z-index: 2; top: 20px; left: 22px;")]
	class NavBarPageNavigationBarNotificationNewMessageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Notification must be an ancestor, with a NavigationBar above it and a NavBarPage
			// above that.
			view = CssEngine.FindParentById(view, "Notification");
			if (view == null) return false;
			view = CssEngine.FindParentByType<NavigationBar>(view);
			if (view == null) return false;
			if (CssEngine.FindParentByType<NavBarPage>(view) == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 8;
			view.Css.Width = 8;
			// A radius of 4 is half the 8px side, which turns the square into a circle.
			view.Css.BorderRadius = 4;
			view.Css.BackgroundColor = Colors.Red;
			// Absolute positioning turns Y and X into the top 20 and left 22 offsets from the
			// CssBody. ZIndex 2 lifts the dot above siblings with a lower z-index.
			view.Css.Absolute = true;
			view.Css.ZIndex = 2;
			view.Css.Y = 20;
			view.Css.X = 22;
			return Task.CompletedTask;
		}
	}
}
