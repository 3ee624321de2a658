/*
 * Style rules for SingleSettingPage, GoalSetting and ReportContent, one CssRule subclass per
 * selector. Matches reads its selector right to left. It climbs from the view to the nearest
 * ancestor meeting the innermost requirement, then keeps climbing from that ancestor for the next
 * one, so the required ancestors must nest in selector order. Apply writes the CssBody
 * declarations onto view.Css and returns an already completed task. Dark styles come in pairs: one
 * rule needs an ancestor with the dark-mode class, its twin needs an ancestor Page whose pseudo
 * state holds "dark", and both apply the same values.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Targets descriptions that sit inside a row that is itself inside a SingleSettingPage.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssBody(@"opacity: 0.6; font-size: 13px;")]
	[CssSelector("", "SingleSettingPage .row .row-desc")]
	class SingleSettingPageRowRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Reassigning view to the found row makes the page search start from the row, so the
			// page must be above that row and not merely above the original view.
			view = CssEngine.FindParentByCssClass(view, "row");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Changes the size on the existing Font object and sets opacity; other font settings
			// already on the view stay as they were.
			view.Css.Font.Size = 13;
			view.Css.Opacity = 0.6f;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: #32BDD2;")]
	[CssSelector(@"App.UI/Styles/Settings.scss:47", "SingleSettingPage .row:active")]
	class SingleSettingPageRowActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view itself must have the "row" class and the whole word "active" in its pseudo
			// state, matched case-sensitively; without both, the page ancestor is never looked up.
			if (!HasClass(view, "row") || !view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: white;")]
	[CssSelector(@"App.UI/Styles/Settings.scss:50", "SingleSettingPage .row:active TextView")]
	class SingleSettingPageRowActiveTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The walk starts at the parent, so the view itself never counts as the active row. It
			// stops at the first ancestor that is both a row and active, and reaches null at the
			// root if there is none.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			// The page search continues from the active row that was found, so the page must
			// enclose that row.
			view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View untypedView) 
		{
			// The cast requires the matched view to be a TextView; any other view type throws
			// InvalidCastException here.
			var view = (TextView)untypedView;
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: Transparent; border: 0;")]
	[CssSelector(@"App.UI/Styles/Settings.scss:52", "GoalSetting ContentFrame")]
	class GoalSettingContentFrameCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the GoalSetting ancestor is checked here; the ContentFrame part of the selector
			// is what the cast in Apply relies on.
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View untypedView) 
		{
			// As with the TextView rule above, a view that is not a ContentFrame throws
			// InvalidCastException at this cast.
			var view = (ContentFrame)untypedView;
			view.Css.BackgroundColor = Colors.Transparent;
			view.Css.Border = 0;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"border: 2px solid Transparent; border-radius: 10px; background: white;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:4", "GoalSetting .row")]
	class GoalSettingRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Rows inside a GoalSetting get this base look; the active and dark rules below
			// override parts of it.
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// The transparent border is already 2px wide, the same width the active rule paints
			// #32BDD2. As a result a row keeps its size when it becomes active.
			view.Css.Border = new Border(2, Colors.Transparent);
			view.Css.BorderRadius = 10;
			view.Css.BackgroundColor = Colors.White;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"opacity: 0.7; font-size: 12px;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:5", "GoalSetting .row .row-desc")]
	class GoalSettingRowRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "row");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// GoalSetting descriptions use 12 and 0.7, against 13 and 0.6 for SingleSettingPage
			// descriptions.
			view.Css.Font.Size = 12;
			view.Css.Opacity = 0.7f;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: white; border: 2px solid #32BDD2;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:5", "GoalSetting .row:active")]
	class GoalSettingRowActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same active-row test as for SingleSettingPage, followed by a GoalSetting ancestor
			// search.
			if (!HasClass(view, "row") || !view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			view.Css.BackgroundColor = Colors.White;
			// Relative to the base row rule, only the border color changes: width stays 2, so an
			// active row is outlined in #32BDD2 on the same white background.
			view.Css.Border = new Border(2, "#32BDD2");
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: #3A1251;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:4", "GoalSetting .row:active .row-desc")]
	class GoalSettingRowActiveRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Finds the nearest active row above the view; the view's own row-desc class is not
			// part of this check.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Descriptions inside an active GoalSetting row take the #3A1251 text color.
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: #3A1251;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:6", "GoalSetting .row:active .row-title")]
	class GoalSettingRowActiveRowTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same nearest-active-row walk as the description rule, used here for titles.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Titles in an active row get the same #3A1251 as descriptions, so both texts in the
			// row share one color.
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"padding: 5px 0px;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:6", "ReportContent SelectableItemView")]
	class ReportContentSelectableItemViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any view below a ReportContent passes; the cast in Apply narrows it to
			// SelectableItemView.
			view = CssEngine.FindParentByType<global::UI.Pages.ReportContent>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View untypedView) 
		{
			var view = (SelectableItemView)untypedView;
			// With vertical 5 and horizontal 0, top and bottom become 5 and left and right become
			// 0, as in "5px 0px".
			view.Css.Padding(vertical: 5, horizontal: 0);
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"padding: 4px 0 0 3px;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:6", "ReportContent SelectableItemView TextView")]
	class ReportContentSelectableItemViewTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// First the nearest SelectableItemView above the view, then a ReportContent above that
			// item, so text outside an item does not match.
			view = CssEngine.FindParentByType<SelectableItemView>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.ReportContent>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View untypedView) 
		{
			var view = (TextView)untypedView;
			// CSS shorthand "4px 0 0 3px" runs top, right, bottom, left, giving top 4, right 0,
			// bottom 0, left 3.
			view.Css.Padding(top: 4, right: 0, bottom: 0, left: 3);
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background-color: transparent; color: turquoise; border: 1px solid #32BDD2;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:6", "ReportContent .filter-buttons")]
	class ReportContentFilterButtonsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ReportContent>(view);
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Filter buttons get a transparent background, turquoise text and a 1px #32BDD2
			// border.
			view.Css.BackgroundColor = Colors.Transparent;
			view.Css.TextColor = Colors.Turquoise;
			view.Css.Border = new Border(1, "#32BDD2");
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"border-color: #191919;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:4", ".dark-mode SingleSettingPage .row")]
	class DarkModeSingleSettingPageRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The page is found first, then the dark-mode class is searched above the page, so the
			// class must sit on an ancestor of that page.
			view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Sets Color on the existing Border object instead of assigning a new Border, so the
			// width set by other rules stays.
			view.Css.Border.Color = "#191919";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"border-color: #191919;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:4", "Page:dark SingleSettingPage .row")]
	class PageDarkSingleSettingPageRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This twin of the rule above swaps the dark-mode class test for a dark pseudo state
			// on an enclosing Page.
			view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
			if (view == null) return false;
			// Starting at the page's parent skips the SingleSettingPage itself, so only a Page
			// above it can supply the "dark" state.
			view = view.parent;
			while (view != null)
			{
				// Both conditions must hold on the same ancestor: it is a Zebble.Page and its
				// pseudo state holds "dark" as a whole, case-sensitive word.
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same color-only change as the dark-mode twin.
			view.Css.Border.Color = "#191919";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: Transparent;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", ".dark-mode GoalSetting #Body ContentFrame")]
	class DarkModeGoalSettingBodyContentFrameCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The chain is an ancestor with id "Body", then a GoalSetting above it, then a
			// dark-mode class above that page.
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View untypedView) 
		{
			var view = (ContentFrame)untypedView;
			// Keeps the body frame transparent in dark mode, as the base ContentFrame rule does;
			// the border is left untouched.
			view.Css.BackgroundColor = Colors.Transparent;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: Transparent;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", "Page:dark GoalSetting #Body ContentFrame")]
	class PageDarkGoalSettingBodyContentFrameCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same Body and GoalSetting chain as the dark-mode twin, ending in the dark Page walk
			// below.
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			// The walk begins above the GoalSetting, so the GoalSetting itself never satisfies the
			// dark Page test.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View untypedView) 
		{
			var view = (ContentFrame)untypedView;
			// Same transparent background as the dark-mode twin.
			view.Css.BackgroundColor = Colors.Transparent;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: #333333;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", ".dark-mode GoalSetting .row")]
	class DarkModeGoalSettingRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The page is found first, then a dark-mode ancestor above it.
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// #333333 replaces the white background of the base row rule; the 2px transparent
			// border and radius from that rule remain.
			view.Css.BackgroundColor = "#333333";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: #333333;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", "Page:dark GoalSetting .row")]
	class PageDarkGoalSettingRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Dark Page variant: any enclosing Page above the GoalSetting in the "dark" pseudo
			// state enables it.
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same #333333 background as the dark-mode twin.
			view.Css.BackgroundColor = "#333333";
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"opacity: 0.7; font-size: 12px;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", ".dark-mode GoalSetting .row .row-desc")]
	class DarkModeGoalSettingRowRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Chain: row ancestor, GoalSetting above it, dark-mode class above the page.
			view = CssEngine.FindParentByCssClass(view, "row");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same values as the light description rule, so descriptions stay at 12 and 0.7 in
			// dark mode.
			view.Css.Font.Size = 12;
			view.Css.Opacity = 0.7f;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"opacity: 0.7; font-size: 12px;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", "Page:dark GoalSetting .row .row-desc")]
	class PageDarkGoalSettingRowRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Chain: row, GoalSetting, then the dark Page walk.
			view = CssEngine.FindParentByCssClass(view, "row");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same size and opacity as the dark-mode twin.
			view.Css.Font.Size = 12;
			view.Css.Opacity = 0.7f;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: #333333; border: 2px solid #32BDD2;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", ".dark-mode GoalSetting .row:active")]
	class DarkModeGoalSettingRowActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The active-row test comes first on the view itself, then the GoalSetting, then the
			// dark-mode class.
			if (!HasClass(view, "row") || !view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Keeps the active 2px #32BDD2 outline but swaps the white background for #333333.
			view.Css.BackgroundColor = "#333333";
			view.Css.Border = new Border(2, "#32BDD2");
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"background: #333333; border: 2px solid #32BDD2;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", "Page:dark GoalSetting .row:active")]
	class PageDarkGoalSettingRowActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Active-row test on the view, then GoalSetting, then the dark Page walk.
			if (!HasClass(view, "row") || !view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same background and border as the dark-mode twin.
			view.Css.BackgroundColor = "#333333";
			view.Css.Border = new Border(2, "#32BDD2");
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: white;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", ".dark-mode GoalSetting .row:active .row-desc")]
	class DarkModeGoalSettingRowActiveRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Two ancestor walks in sequence: nearest active row, then GoalSetting above it, then
			// dark-mode above the page.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// White replaces #3A1251 so the description stays readable on the #333333 active row.
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: white;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:7", "Page:dark GoalSetting .row:active .row-desc")]
	class PageDarkGoalSettingRowActiveRowDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The first walk finds the nearest active row above the view; the GoalSetting must be
			// above it.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			// The second walk starts above the GoalSetting, looking for a Page in the "dark"
			// state.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same white text as the dark-mode twin.
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: white;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:4", ".dark-mode GoalSetting .row:active .row-title")]
	class DarkModeGoalSettingRowActiveRowTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same three-step chain as the dark description rule, applied to row titles.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// White title text, matching the white description text in dark active rows.
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
	[EscapeGCop("Auto-generated")]
	[CssBody(@"color: white;")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:4", "Page:dark GoalSetting .row:active .row-title")]
	class PageDarkGoalSettingRowActiveRowTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Active-row walk, then GoalSetting, then dark Page walk, as in the description twin.
			view = view.parent;
			while (view != null)
			{
				if (HasClass(view, "row") && view.PseudoCssState.ContainsWholeWord("active", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitively: true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}
			
		public override Task Apply(View view) 
		{
			// Same white title color as the dark-mode twin, so both dark conditions look the same.
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
