/*
 * Maps dark-theme SCSS selectors for the challenge screen onto Zebble CssRule subclasses, each
 * selector appearing twice with the same style. One rule of each pair requires an enclosing view
 * carrying the dark-mode CSS class; its twin requires an enclosing Zebble.Page whose pseudo-CSS
 * state holds the word dark. Matches walks outward through the selector's ancestor parts from
 * innermost to outermost, each lookup starting from the view the previous step found, and returns
 * false at the first part not found. Apply then writes one style value onto the view's Css and
 * returns an already completed task, so there is nothing to await.
 */
using File_App;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	using Olive;

	/// <summary>
	/// Dark background for the overlay scroll area under a Page:dark theme. Matches tests only the
	/// chain of enclosing views; the view's own OverlayScroll id is not examined in this method.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:22", "Page:dark Challenge ChallengeCard #OverlayScroll")]
	[CssBody("background: #121212;")]
	class PageDarkChallengeChallengeCardOverlayScrollCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Steps outward: first a ChallengeCard around the view, then a Challenge around that
			// card, so the card must sit inside the Challenge and not the other way round.
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// The dark-page search starts at the Challenge view's parent, so the Challenge view
			// itself is never tested; only a Page further out can supply the dark state.
			view = view.parent;
			while (view != null)
			{
				// A hit needs both conditions at once: a Page without the dark word is passed over
				// and the walk keeps climbing, so a dark Page further out still matches.
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			// Null here means the walk ran past the root without meeting a dark Page, so the rule
			// does not apply.
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// No asynchronous work is done, so the completed task lets callers await Apply without any
		/// delay.
		/// </summary>
		public override Task Apply(View view)
		{
			
      // Apply repeats none of the Matches checks, so calling it on a view that was never matched
      // still sets the colour.
      view.Css.BackgroundColor = "#121212";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The .dark-mode twin of the progress-step rule: it has the same chain and colour as the
	/// Page:dark rule that follows and differs only in how the dark theme is detected.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:23", ".dark-mode Challenge ChallengeCard #OverlayContainer #ProgressContainer .step")]
	[CssBody("background: #4E4F54;")]
	class DarkModeChallengeChallengeCardOverlayContainerProgressContainerStepCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Innermost part first. Trace a step inside ProgressContainer, inside
			// OverlayContainer, inside ChallengeCard, inside Challenge, inside a dark-mode view:
			// every lookup succeeds and the result is true. Remove the dark-mode class and only
			// the final lookup fails.
			view = CssEngine.FindParentById(view, "ProgressContainer");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// The class lookup starts from the Challenge view found above, so dark-mode has to be
			// on that view or further out; a dark-mode class placed only on the card is not
			// reached.
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#4E4F54";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark twin of the progress-step rule; its theme test is the upward Page walk rather
	/// than a class lookup.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:23", "Page:dark Challenge ChallengeCard #OverlayContainer #ProgressContainer .step")]
	[CssBody("background: #4E4F54;")]
	class PageDarkChallengeChallengeCardOverlayContainerProgressContainerStepCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "ProgressContainer");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// The same upward walk as in the overlay-scroll rule: it begins above the Challenge
			// view and stops at the first Page whose state carries dark.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#4E4F54";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Slide-step background under a dark-mode ancestor. The chain has one id part fewer than the
	/// progress-step rule, so the first lookup here is OverlayContainer.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:24", ".dark-mode Challenge ChallengeCard #OverlayContainer .slide-step")]
	[CssBody("background-color: #4E4F54;")]
	class DarkModeChallengeChallengeCardOverlayContainerSlideStepCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// If no OverlayContainer encloses the view, the match ends here, before any card, page
			// or theme lookup runs.
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#4E4F54";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark version of the slide-step rule. It uses the same grey as the .dark-mode
	/// version above, so either theme signal gives the same result.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:24", "Page:dark Challenge ChallengeCard #OverlayContainer .slide-step")]
	[CssBody("background-color: #4E4F54;")]
	class PageDarkChallengeChallengeCardOverlayContainerSlideStepCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// A view inside a Challenge that sits in a Page without the dark state walks all the
			// way to the root, ends at null and is rejected below.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#4E4F54";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The :active variant of the slide-step rule. Unlike the rules above, its Matches first tests
	/// the view itself before climbing.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:25", ".dark-mode Challenge ChallengeCard #OverlayContainer .slide-step:active")]
	[CssBody("background-color: #FFFFFF;")]
	class DarkModeChallengeChallengeCardOverlayContainerSlideStepActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Cheap rejection before any tree walk: the view needs the slide-step class and also
			// active as a whole word in its pseudo-state. A slide-step view that is not active
			// fails here without any ancestor being visited.
			if (HasClass(view, "slide-step") == false || view.PseudoCssState.ContainsWholeWord("active", true) == false) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// Reached only for an active slide-step with the full enclosing chain; the dark-mode
			// lookup is the last gate.
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      // Sets white, where the matching non-active slide-step rules set the grey #4E4F54.
      view.Css.BackgroundColor = "#FFFFFF";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark twin of the active slide-step rule, with the same self-test followed by the
	/// Page walk.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:25", "Page:dark Challenge ChallengeCard #OverlayContainer .slide-step:active")]
	[CssBody("background-color: #FFFFFF;")]
	class PageDarkChallengeChallengeCardOverlayContainerSlideStepActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Both tests must pass. For example, a slide-step whose state lacks active, or an
			// active view without the slide-step class, is rejected here.
			if (HasClass(view, "slide-step") == false || view.PseudoCssState.ContainsWholeWord("active", true) == false) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// The walk again begins at the Challenge view's parent, so the theme has to come from
			// an enclosing Page.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#FFFFFF";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Chat button background under a dark-mode theme. The chain checks Buttons, OverlayContainer,
	/// ChallengeCard and Challenge around the view, then the theme.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:26", ".dark-mode Challenge ChallengeCard #OverlayContainer #Buttons #ChatButton")]
	[CssBody("background: #333333;")]
	class DarkModeChallengeChallengeCardOverlayContainerButtonsChatButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Lookups run from the innermost id outward. Failure at any level ends the match: a
			// view in Buttons but outside any OverlayContainer returns false at the next check.
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#333333";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark counterpart of the chat button rule, sharing its chain and colour.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:26", "Page:dark Challenge ChallengeCard #OverlayContainer #Buttons #ChatButton")]
	[CssBody("background: #333333;")]
	class PageDarkChallengeChallengeCardOverlayContainerButtonsChatButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// Only the theme test differs from the .dark-mode version: it looks for a Page whose
			// pseudo-state holds dark, found above the Challenge.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#333333";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Text colour for the review label inside the continue button. This rule sets the text colour,
	/// not the background.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:27", ".dark-mode Challenge ChallengeCard #OverlayContainer #Buttons #ContinueButton #ReviewText")]
	[CssBody("color: #3A1251;")]
	class DarkModeChallengeChallengeCardOverlayContainerButtonsContinueButtonReviewTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Five nested containers are required, innermost first: ContinueButton, Buttons,
			// OverlayContainer, ChallengeCard and Challenge. The view must lie within all of them
			// in exactly that nesting order.
			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      // TextColor rather than BackgroundColor, matching the color declaration in the CssBody
      // attribute.
      view.Css.TextColor = "#3A1251";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark counterpart of the review-text rule, with the same five-level chain.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:27", "Page:dark Challenge ChallengeCard #OverlayContainer #Buttons #ContinueButton #ReviewText")]
	[CssBody("color: #3A1251;")]
	class PageDarkChallengeChallengeCardOverlayContainerButtonsContinueButtonReviewTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// A ContinueButton found outside any Buttons container stops the match at the next
			// lookup, whichever theme rule is being tried.
			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.TextColor = "#3A1251";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Icon image for the MoreOptions view inside the continue button, under a dark-mode theme.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:28", ".dark-mode Challenge ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions ImageView")]
	[CssBody("background-image: url(\"/Images/Icons/black/calendar.png\");")]
	class DarkModeChallengeChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This is the deepest chain in the file. MoreOptions, ContinueButton, Buttons,
			// OverlayContainer, ChallengeCard and Challenge are looked up in turn, six lookups
			// before the dark-mode test.
			view = CssEngine.FindParentById(view, "MoreOptions");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be an ImageView, because the direct cast throws
			// InvalidCastException for any other type.
			var view = (ImageView)untypedView;
			
      view.Css.BackgroundImagePath = "/Images/Icons/black/calendar.png";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark counterpart of the MoreOptions image rule, with the same six-level chain and
	/// icon path.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:28", "Page:dark Challenge ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions ImageView")]
	[CssBody("background-image: url(\"/Images/Icons/black/calendar.png\");")]
	class PageDarkChallengeChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "MoreOptions");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The same precondition applies here: only an ImageView can pass this cast.
			var view = (ImageView)untypedView;
			
      view.Css.BackgroundImagePath = "/Images/Icons/black/calendar.png";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Active-state icon for the MoreOptions image under a dark-mode theme.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:29", ".dark-mode Challenge ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions ImageView:active")]
	[CssBody("background-image: url(\"/Images/Icons/calendar-red.png\");")]
	class DarkModeChallengeChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsImageViewActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Rejects at once unless the view is itself an ImageView in the active state. This
			// check also ensures the cast in Apply succeeds for any view this rule matched.
			if ((view is ImageView) == false || view.PseudoCssState.ContainsWholeWord("active", true) == false) return false;

			view = CssEngine.FindParentById(view, "MoreOptions");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			
      // Points to a different icon path than the non-active rule, which is used while the image is
      // active.
      view.Css.BackgroundImagePath = "/Images/Icons/calendar-red.png";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark counterpart of the active MoreOptions image rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:29", "Page:dark Challenge ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions ImageView:active")]
	[CssBody("background-image: url(\"/Images/Icons/calendar-red.png\");")]
	class PageDarkChallengeChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsImageViewActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The type test and state test come before the six ancestor lookups, so inactive or
			// non-image views cost no tree walk.
			if ((view is ImageView) == false || view.PseudoCssState.ContainsWholeWord("active", true) == false) return false;

			view = CssEngine.FindParentById(view, "MoreOptions");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			
      view.Css.BackgroundImagePath = "/Images/Icons/calendar-red.png";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Button text colour inside an EmptyCard on a dark-mode Challenge. The chain skips the overlay
	/// ids and goes straight from the card type to the Challenge.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:30", ".dark-mode Challenge EmptyCard Button")]
	[CssBody("color: #3A1251;")]
	class DarkModeChallengeEmptyCardButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only two type lookups precede the theme test, so any view nested anywhere inside an
			// EmptyCard within a Challenge can qualify.
			view = CssEngine.FindParentByType<global::UI.Modules.EmptyCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be a Button, because the cast throws
			// InvalidCastException for any other type.
			var view = (Button)untypedView;
			
      view.Css.TextColor = "#3A1251";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark counterpart of the EmptyCard button rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:30", "Page:dark Challenge EmptyCard Button")]
	[CssBody("color: #3A1251;")]
	class PageDarkChallengeEmptyCardButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.EmptyCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// The Page walk here matches the one in every other Page:dark rule: start above the
			// Challenge and stop at the first Page with the dark state.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The same Button precondition as the .dark-mode version above.
			var view = (Button)untypedView;
			
      view.Css.TextColor = "#3A1251";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// CompletedCard background under a dark-mode theme. It uses the same card-then-Challenge chain
	/// as the EmptyCard rules.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", ".dark-mode Challenge CompletedCard #Background")]
	[CssBody("background-color: #232323;")]
	class DarkModeChallengeCompletedCardBackgroundCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any view inside a CompletedCard within a Challenge passes the first two checks, and
			// the dark-mode class lookup then decides.
			view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      view.Css.BackgroundColor = "#232323";
      
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark counterpart of the CompletedCard background rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "Page:dark Challenge CompletedCard #Background")]
	[CssBody("background-color: #232323;")]
	class PageDarkChallengeCompletedCardBackgroundCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
			if (view == null) return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null) return false;

			// Starting from the parent means the theme has to come from a Page above the
			// Challenge. The Challenge view's own state is not tested.
			view = view.parent;
			while (view != null)
			{
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			
      // Sets the same colour as the .dark-mode version, so both theme signals give an identical
      // CompletedCard background.
      view.Css.BackgroundColor = "#232323";
      
			return Task.CompletedTask;
		}
	}

}
