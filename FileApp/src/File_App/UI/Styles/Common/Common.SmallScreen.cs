/*
 * Compiled style rules from Styles\Common.css that restyle views in dark-mode and small-screen
 * layouts, plus a few rules that apply on certain pages in any mode. Each class carries its
 * selector and declaration text as attributes. Its Matches walks up the view tree from the
 * candidate view, testing the selector's ancestor parts from the nearest outward, and returns
 * false at the first step that finds nothing. Each lookup starts from the ancestor found by the
 * step before it, so the order of steps encodes the selector's nesting order. Apply writes the
 * declarations onto the view's Css as typed properties, returning a completed task except in the
 * rules that hide views, which await IgnoredAsync.
 */
namespace File_App.UI.Styles.Common
{
	using global::System;
	using global::System.Linq;
	using global::System.Threading.Tasks;
	using global::Zebble;

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".dark-mode WordSummaryStart ListView:lazy-loaded ListViewItem #Content #Time")]
	[Zebble.Services.CssBody("color: #ACACAC;")]
	class DarkModeWordSummaryStartListViewLazyLoadedListViewItemContentTimeCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Four lookups in order: the nearest Content ancestor, the ListViewItem above it, a
		/// lazy-loaded ListView above that, then WordSummaryStart and dark-mode. For example, a
		/// Time label in Content, in an item of a ListView whose state is "lazy-loaded", on a
		/// WordSummaryStart under a dark-mode root passes every step. The same tree with the
		/// ListView not in that state runs the loop off the root and fails.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "Content");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view == null) return false;
			// The walk starts at the item's parent so that only ancestors of the ListViewItem are
			// tested for the pseudo-state, stopping at the first ListView that has it.
			view = view.parent;
			while (view != null)
			{
				// The state text is tested as a whole word with case ignored, so "Lazy-Loaded"
				// also counts. A ListView without the state does not stop the walk, which carries
				// on to outer ListViews.
				if(view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase:true)) break;
				view = view.parent;
			}
			// When the loop has climbed past the root, view is null here and the rule does not
			// match.
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The dark-mode grey from the CssBody is set as the same hex string the declaration
			// holds.
			view.Css.TextColor = "#ACACAC";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".dark-mode GoalSettingReminder #Body > Stack")]
	[Zebble.Services.CssBody("background: #2c2c2c;")]
	class DarkModeGoalSettingReminderBodyStackCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The "> Stack" child combinator is checked by testing only the direct parent for Id
			// Body, unlike the descendant steps that search any ancestor. A Stack nested deeper
			// inside Body fails here.
			view = view.parent;
			if (view == null) return false;
			if (view.Id != "Body") return false;
			// The page and dark-mode lookups start from Body, so both must enclose that Body.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.GoalSettingReminder>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Stack)(object)untypedView;
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".dark-mode GoalPopup #Body")]
	[Zebble.Services.CssBody("border: 1px solid #1f1f1f; border-radius: 12px;")]
	class DarkModeGoalPopupBody_1CssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Only two steps: the nearest GoalPopup ancestor, then a dark-mode ancestor of that popup.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// A new 1px border is assigned first and the radius is set after it, so the radius
			// lands on the border just created rather than on one that is about to be replaced.
			view.Css.Border = new Border(1, "#1f1f1f");
			view.Css.Border.Radius = 12.0f;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".dark-mode GoalPopup #Body #ProgressContainer")]
	[Zebble.Services.CssBody("background-color: #1f1f1f;")]
	class DarkModeGoalPopupBodyProgressContainerCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Body is found first and GoalPopup is searched above it, so the popup must enclose
			// the Body that holds the progress container.
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#1f1f1f";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".dark-mode AccountInfoPage #Body > Stack")]
	[Zebble.Services.CssBody("background-color: #2c2c2c;")]
	class DarkModeAccountInfoPageBodyStackCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// This uses the same child-combinator test as the GoalSettingReminder rule: the direct
			// parent must have Id Body, and AccountInfoPage and dark-mode are then looked up above
			// it.
			view = view.parent;
			if (view == null) return false;
			if (view.Id != "Body") return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AccountInfoPage>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Stack)(object)untypedView;
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen MenuDisplayer MainMenu #MenuContainer #Body")]
	[Zebble.Services.CssBody("padding: 20px;")]
	class SmallScreenMenuDisplayerMainMenuMenuContainerBodyCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The chain is MenuContainer, then the MainMenu module, then the MenuDisplayer template,
		/// then an ancestor with the small-screen class. Each must enclose the one found before it.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Padding(all: 20) sets all four sides to 20, matching the single-value padding: 20px.
			view.Css.Padding(all: 20);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen MenuDisplayer MainMenu #MenuContainer #Body IconButton")]
	[Zebble.Services.CssBody("height: 40px; margin-bottom: 10px;")]
	class SmallScreenMenuDisplayerMainMenuMenuContainerBodyIconButtonCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The walk starts with Body and searches for MenuContainer above it, so a
			// MenuContainer lying inside Body would not satisfy this step.
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (IconButton)(object)untypedView;
			view.Css.Height = 40;
			// Only the bottom margin is assigned; the other sides are left as they were, matching
			// margin-bottom alone.
			view.Css.Margin.Bottom = 10;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen MenuDisplayer MainMenu #MenuContainer #Body #Logo")]
	[Zebble.Services.CssBody("height: 50px; margin-top: 0; margin-bottom: 30px;")]
	class SmallScreenMenuDisplayerMainMenuMenuContainerBodyLogoCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 50;
			// margin-top: 0 is written out as an explicit zero, so any top margin set earlier on
			// the logo is cleared.
			view.Css.Margin.Top = 0;
			view.Css.Margin.Bottom = 30;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen GetUserLanguageLevelView #ImageContainer")]
	[Zebble.Services.CssBody("display: none;")]
	class SmallScreenGetUserLanguageLevelViewImageContainerCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The selector's ImageContainer has no ancestor ids between it and the page, so the
			// page type and small-screen class are the only steps.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.GetUserLanguageLevelView>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override async Task Apply(View view)
		{
			// display: none is applied by awaiting IgnoredAsync(true), which is why this Apply is
			// async rather than returning a completed task.
			await view.Css.IgnoredAsync(true);
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen QuitAssessmentPage .wd-note")]
	[Zebble.Services.CssBody("margin: 10px;")]
	class SmallScreenQuitAssessmentPageWdNoteCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Two steps: a QuitAssessmentPage ancestor, then small-screen above it.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.QuitAssessmentPage>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Margin(all: 10) sets every side to 10, from margin: 10px.
			view.Css.Margin(all: 10);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body DiagonalProgress")]
	[Zebble.Services.CssBody("display: none;")]
	class SmallScreenPracticeBodyScrollerBodyDiagonalProgressCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The Body, BodyScroller, Practice and small-screen chain recurs in the Practice rules
			// that follow, with extra steps added in front for deeper selectors.
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override async Task Apply(View untypedView)
		{
			// The view is cast to DiagonalProgress, the selector's type part, before it is hidden
			// in the same way as the other display: none rules.
			var view = (global::UI.Modules.DiagonalProgress)(object)untypedView;
			await view.Css.IgnoredAsync(true);
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #DecisionTitle")]
	[Zebble.Services.CssBody("display: none;")]
	class SmallScreenPracticeBodyScrollerBodyDecisionTitleCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override async Task Apply(View view)
		{
			// This is hidden like the DiagonalProgress rule, but needs no cast because the
			// selector's last part is an id.
			await view.Css.IgnoredAsync(true);
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body .examples-title")]
	[Zebble.Services.CssBody("display: none;")]
	class SmallScreenPracticeBodyScrollerBodyExamplesTitleCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override async Task Apply(View view)
		{
			await view.Css.IgnoredAsync(true);
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #SlidesContainer .Slid")]
	[Zebble.Services.CssBody("padding-bottom: 2px;")]
	class SmallScreenPracticeBodyScrollerBodySlidesContainerSlidCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// SlidesContainer is looked up first, so it must sit between the slide and Body; the
			// rest of the chain is the shared Practice walk.
			view = Zebble.Services.CssEngine.FindParentById(view, "SlidesContainer");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Only the bottom padding changes, to 2.
			view.Css.Padding.Bottom = 2;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #SlidesContainer .Slid .row-body #Speak")]
	[Zebble.Services.CssBody("height: 40px;")]
	class SmallScreenPracticeBodyScrollerBodySlidesContainerSlidRowBodySpeakCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The longest chain here has seven steps: row-body, Slid, SlidesContainer, Body,
			// BodyScroller, Practice, small-screen. Any missing level returns false before the
			// outer ones are searched.
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "row-body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "Slid");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "SlidesContainer");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 40;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #DecisionRow Stack.remember")]
	[Zebble.Services.CssBody("margin: 0 8px;")]
	class SmallScreenPracticeBodyScrollerBodyDecisionRowStackRememberCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The candidate itself is tested first: it must be a Stack and carry the remember
			// class, before any ancestor is walked.
			if(!(view is Stack) || HasClass(view, "remember") == false) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "DecisionRow");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Matches already required a Stack, so this cast holds for any view that Matches
			// accepted.
			var view = (Stack)(object)untypedView;
			// margin: 0 8px becomes vertical 0 for top and bottom and horizontal 8 for left and
			// right. all is passed as null so it does not override the pair.
			view.Css.Margin(all: default(float?), vertical: 0, horizontal: 8);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #DecisionRow Stack.lookup")]
	[Zebble.Services.CssBody("margin: 0 8px;")]
	class SmallScreenPracticeBodyScrollerBodyDecisionRowStackLookupCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// This has the same shape as the remember rule, keyed on the lookup class instead;
			// both entries share margin: 0 8px.
			if(!(view is Stack) || HasClass(view, "lookup") == false) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "DecisionRow");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Stack)(object)untypedView;
			view.Css.Margin(all: default(float?), vertical: 0, horizontal: 8);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #ExamplesContainer")]
	[Zebble.Services.CssBody("height: 100px; padding-top: 5px; margin-top: 0;")]
	class SmallScreenPracticeBodyScrollerBodyExamplesContainerCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The container's own id is not among the steps; the walk begins at the enclosing
			// Body.
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Three separate assignments: height 100, top padding 5 and top margin 0. Bottom and
			// side spacing are untouched.
			view.Css.Height = 100;
			view.Css.Padding.Top = 5;
			view.Css.Margin.Top = 0;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen Practice #BodyScroller #Body #ExamplesContainer Practice-ExampleTemplate #Example")]
	[Zebble.Services.CssBody("font-size: 15px;")]
	class SmallScreenPracticeBodyScrollerBodyExamplesContainerPracticeExampleTemplateExampleCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Practice.ExampleTemplate is the nested type written as Practice-ExampleTemplate in
			// the selector. It is found first, then ExamplesContainer above it, then the shared
			// Practice chain, so Practice appears both as the template's declaring type and as the
			// page ancestor.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice.ExampleTemplate>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "ExamplesContainer");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "BodyScroller");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Only the font size is set, to 15, from font-size: 15px.
			view.Css.Font.Size = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", ".small-screen SelfAssessment AssessmentCard")]
	[Zebble.Services.CssBody("height: 75px; width: 160px; font-size: 16px;")]
	class SmallScreenSelfAssessmentAssessmentCardCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Two steps: a SelfAssessment ancestor, then small-screen above it.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "small-screen");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast matches the selector's AssessmentCard type part; height 75, width 160 and
			// font size 16 are then set.
			var view = (global::UI.Modules.AssessmentCard)(object)untypedView;
			view.Css.Height = 75;
			view.Css.Width = 160;
			view.Css.Font.Size = 16;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", "WatchPrep .icon")]
	[Zebble.Services.CssBody("height: 300px; background-position: center; margin-top: 15px;")]
	class WatchPrepIconCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// No mode class is checked, so this rule needs only a WatchPrep ancestor and applies
			// in every mode.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WatchPrep>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 300;
			view.Css.Margin.Top = 15;
			// background-position: center maps to BackgroundImageAlignment Middle, set after the
			// height and top margin.
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("Styles\\Common.css", "VideoSearch #BodyScrollerWrapper")]
	[Zebble.Services.CssBody("background-color: white;")]
	class VideoSearchBodyScrollerWrapperCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// As with WatchPrep, no mode class is checked, so any view under a VideoSearch page
			// matches.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.VideoSearch>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The CSS keyword white is set through Colors.White rather than as a hex string.
			view.Css.BackgroundColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
