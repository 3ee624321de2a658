/*
 * Style rules for several pages, each class pairing a selector from Styles\Common.css with code
 * that carries out its declarations. Matches decides whether a candidate view sits under the right
 * ancestors, and Apply then writes the body's declarations onto that view's Css object. Matches
 * tests only ancestors, walking up from the candidate in the order the selector nests them, so the
 * view's own id, class or type is not checked in these methods. Several Apply methods derive sizes
 * and margins from View.Root or the parent instead of fixed numbers, and each Apply finishes
 * synchronously with a completed task.
 */
namespace File_App.UI.Styles.Common
{
	#pragma warning disable
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Services;

	/// <summary>
	/// Styles the Stack sitting directly inside the view with id Body on AccountInfoPage; the
	/// '&gt;' in the selector is why Matches inspects only the immediate parent rather than
	/// searching every ancestor.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "AccountInfoPage #Body > Stack")]
	[Zebble.Services.CssBody("background: #ffffff; padding: 15px; border-radius: 15px;")]
	[System.EscapeGCop("Auto-generated")]
	class AccountInfoPageBodyStackCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Starts from the parent because the child combinator requires Body to be exactly one
			// level up; a view nested deeper under Body fails the id check below.
			view = view.parent;
			
			// A view without a parent can never satisfy the selector.
			if (view == null)
				return false;

			if (view.Id != "Body")
				return false;

			// Body itself need not be a direct child of the page; any AccountInfoPage ancestor
			// above it satisfies the leftmost part.
			view = CssEngine.FindParentByType<global::UI.Pages.AccountInfoPage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast requires the matched view to be a Zebble Stack; any other type throws
			// InvalidCastException before a style is written.
			var view = (global::Zebble.Stack)untypedView;
			// Padding(15f) sets all four sides at once, matching the single-value padding
			// shorthand.
			view.Css.Padding(15f);
			view.Css.BackgroundColor = "#ffffff";
			view.Css.Border.Radius = 15f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sizes and centres the UndoOptions panel against the root view, so its layout depends on
	/// View.Root rather than on whatever contains it.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "UndoOptions")]
	[Zebble.Services.CssBody("width: calc(\"View.Root.Width ,(rw) => rw.LimitMax(800) * 0.9f\"); margin-top: calc(\"View.Root.Height, view.Height, (ph, h) => (ph - h) / 2\"); margin-left: calc(\"View.Root.Width, view.Width, (rw, w) => (rw - w) / 2\"); border-radius: 15px; background: #d4d4d4; padding-bottom: 10px;")]
	[System.EscapeGCop("Auto-generated")]
	class UndoOptionsCssRule : CssRule
	{
		/// <summary>
		/// The selector is a bare type name with no ancestors, so there is nothing to test and this
		/// returns true for any view; the cast in Apply then requires an UndoOptions.
		/// </summary>
		public override bool Matches(View view) => true;

		public override Task Apply(View untypedView)
		{
			var view = (global::UI.Pages.UndoOptions)untypedView;
			// Width is 90% of the root width after capping that width at 800: a 1000-wide root
			// gives 800 * 0.9 = 720, a 400-wide root gives 360.
			view.Css.Width = View.Root.Width.ToBindableArgument((float rw)=> rw.LimitMax(800) * 0.9f);
			view.Css.Padding.Bottom = 10;
			// Top margin is half the height left over, centring the panel vertically: a root 800
			// high and a panel 300 high give (800 - 300) / 2 = 250.
			view.Css.Margin.Top = View.Root.Height.ToBindableArgument(view.Height, (float ph, float h)=> (ph - h) / 2);
			// Same centring horizontally, using the width set above: a root 1000 wide and a width
			// of 720 give (1000 - 720) / 2 = 140.
			view.Css.Margin.Left = View.Root.Width.ToBindableArgument(view.Width, (float rw, float w)=> (rw - w) / 2);
			view.Css.Border.Radius = 15f;
			view.Css.BackgroundColor = "#d4d4d4";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Pins the close button to the panel's top-right corner through absolute positioning.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "UndoOptions #btnClose")]
	[Zebble.Services.CssBody("position: absolute; width: 25px; top: 10px; left: calc(\"view.Width,view.Parent.Width, (w,pw) => pw - (w + 10)\");")]
	[System.EscapeGCop("Auto-generated")]
	class UndoOptionsBtnCloseCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any UndoOptions ancestor satisfies the selector, however deep the button sits.
			view = CssEngine.FindParentByType<global::UI.Pages.UndoOptions>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 25f;
			// With Absolute set, the X and Y below place the button directly instead of leaving it
			// to the parent's flow.
			view.Css.Absolute = true;
			view.Css.Y = 10f;
			// X keeps a 10-unit gap on the right: in a parent 720 wide, a 25-wide button lands at
			// 720 - (25 + 10) = 685. It reads view.Parent, so the button must already have a
			// parent when this runs.
			view.Css.X = view.Width.ToBindableArgument(view.Parent.Width, (float w, float pw)=> pw - (w + 10));
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Caption text inside UndoOptions: 18-unit font, 10-unit padding on every side, centred.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "UndoOptions #Caption")]
	[Zebble.Services.CssBody("color: black; font-size: 18px; padding: 10px; text-align: center; vertical-align: middle;")]
	[System.EscapeGCop("Auto-generated")]
	class UndoOptionsCaptionCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.UndoOptions>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18f;
			view.Css.Padding(10f);
			view.Css.TextColor = Colors.Black;
			// Both text-align: center and vertical-align: middle become TextAlignment Middle, so
			// the two assignments leave the same value.
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Stretches the options stack across its parent with a 10-unit top margin.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "UndoOptions #OptionsStack")]
	[Zebble.Services.CssBody("margin-top: 10px; width: 100%;")]
	[System.EscapeGCop("Auto-generated")]
	class UndoOptionsOptionsStackCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.UndoOptions>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			// 100f.Percent() makes the width relative to the parent instead of a fixed number of
			// units.
			view.Css.Width = 100f.Percent();
			view.Css.Margin.Top = 10;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Class selector: applies to any view with the UnodOptionButton class under an UndoOptions.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "UndoOptions .UnodOptionButton")]
	[Zebble.Services.CssBody("margin: 10px; vertical-align: middle; height: 40px; color: white; border-radius: 8px;")]
	[System.EscapeGCop("Auto-generated")]
	class UndoOptionsUnodOptionButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.UndoOptions>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 40f;
			// Margin(10f) sets all four sides, while the height stays fixed at 40 regardless of
			// content.
			view.Css.Margin(10f);
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = Colors.White;
			view.Css.Border.Radius = 8f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets only the left margin; size, colour and shape are left to whatever other rules match the
	/// same button.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "UndoOptions #sureBtn")]
	[Zebble.Services.CssBody("margin-left: 5px;")]
	[System.EscapeGCop("Auto-generated")]
	class UndoOptionsSureBtnCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.UndoOptions>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Margin.Left = 5f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Logo banner on Start: the image is scaled to fit inside a full-width box 80 units high.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "Start .wl-logo")]
	[Zebble.Services.CssBody("width: 100%; height: 80px; background-position: center; background-size: contain;")]
	[System.EscapeGCop("Auto-generated")]
	class StartWlLogoCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.Start>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			// Stretch.Fit stands for background-size: contain, keeping the image's proportions
			// inside the box.
			view.Css.BackgroundImageStretch = Stretch.Fit;
			view.Css.Height = 80f;
			view.Css.Width = 100f.Percent();
			// background-position: center becomes a Middle alignment of the background image.
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Slogan text on Start; Margin(20f) gives the same 20-unit gap on every side.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "Start #Slogan")]
	[Zebble.Services.CssBody("font-size: 20px; margin: 20px; text-align: center; color: white;")]
	[System.EscapeGCop("Auto-generated")]
	class StartSloganCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.Start>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 20f;
			view.Css.Margin(20f);
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Search box on SelectLanguage with padding, a larger font and a bottom rule.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "SelectLanguage #SearchBox")]
	[Zebble.Services.CssBody("padding: 15px; font-size: 16px; background-color: white; border-bottom: 3px solid #E1E1E1;")]
	[System.EscapeGCop("Auto-generated")]
	class SelectLanguageSearchBoxCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 16f;
			view.Css.Padding(15f);
			view.Css.BackgroundColor = Colors.White;
			// Assigning a new Border replaces the view's whole border object, so any border set on
			// it earlier gives way to this 3-unit bottom edge in the given colour.
			view.Css.Border = new Border{ Bottom = 3f, Color = "#E1E1E1" };
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Targets views with class primary inside LanguageListView on SelectLanguage.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "SelectLanguage #LanguageListView .primary")]
	[Zebble.Services.CssBody("vertical-align: middle; text-align: left; padding-top: 10px;")]
	[System.EscapeGCop("Auto-generated")]
	class SelectLanguageLanguageListViewPrimaryCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Finds the LanguageListView ancestor first, then searches for the page from that
			// ancestor, so the list must sit inside the page and the view inside the list.
			view = CssEngine.FindParentById(view, "LanguageListView");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			
			if (view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding.Top = 10;
			// vertical-align: middle and text-align: left both end up as TextAlignment
			// assignments; both set Left, so the result is Left.
			view.Css.TextAlignment = Alignment.Left;
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The WellDonePage rules that follow share one ancestor chain: Body inside BodyScroller inside
	/// the page.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "WellDonePage #BodyScroller #Body #Note")]
	[Zebble.Services.CssBody("text-align: center; color: white; margin-bottom: 10px;")]
	[System.EscapeGCop("Auto-generated")]
	class WellDonePageBodyScrollerBodyNoteCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The checks run innermost first: Body above the view, then BodyScroller above that
			// Body, then the page above BodyScroller; a BodyScroller placed inside Body instead of
			// around it fails.
			view = CssEngine.FindParentById(view, "Body");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.WellDonePage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Margin.Bottom = 10;
			// text-align: center becomes TextAlignment Middle.
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Any view with class title under the Body chain gets large white heading text.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "WellDonePage #BodyScroller #Body .title")]
	[Zebble.Services.CssBody("color: white; font-size: 34px;")]
	[System.EscapeGCop("Auto-generated")]
	class WellDonePageBodyScrollerBodyTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.WellDonePage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 34f;
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Illustration box, full width and 160 units high, with its background image centred.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "WellDonePage #BodyScroller #Body #Illustration")]
	[Zebble.Services.CssBody("width: 100%; background-position: center; height: 160px; z-index: 10;")]
	[System.EscapeGCop("Auto-generated")]
	class WellDonePageBodyScrollerBodyIllustrationCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.WellDonePage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 160f;
			view.Css.Width = 100f.Percent();
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			// ZIndex 10 lifts the illustration above siblings that have a lower z-index.
			view.Css.ZIndex = 10;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// White rounded card, with the same declarations as the AccountInfoPage body stack.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "WellDonePage #BodyScroller #Body #DiscoverBox")]
	[Zebble.Services.CssBody("background: #ffffff; padding: 15px; border-radius: 15px;")]
	[System.EscapeGCop("Auto-generated")]
	class WellDonePageBodyScrollerBodyDiscoverBoxCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.WellDonePage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding(15f);
			view.Css.BackgroundColor = "#ffffff";
			view.Css.Border.Radius = 15f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Adds DiscoverBox as an extra innermost step before the shared Body chain.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "WellDonePage #BodyScroller #Body #DiscoverBox #btnDiscoverContinue")]
	[Zebble.Services.CssBody("background: #ff005c;")]
	[System.EscapeGCop("Auto-generated")]
	class WellDonePageBodyScrollerBodyDiscoverBoxBtnDiscoverContinueCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// DiscoverBox is found first and the search for Body starts from it, so the button
			// must sit under DiscoverBox, which must sit under Body.
			view = CssEngine.FindParentById(view, "DiscoverBox");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "Body");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.WellDonePage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#ff005c";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// DiscoveryStatus is a type selector, not an id, so the view is matched by its module type.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "WellDonePage #BodyScroller #Body DiscoveryStatus")]
	[Zebble.Services.CssBody("margin-bottom: 10px; margin-top: -12px;")]
	[System.EscapeGCop("Auto-generated")]
	class WellDonePageBodyScrollerBodyDiscoveryStatusCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller");
			
			if (view == null)
				return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.WellDonePage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast requires the view to be a DiscoveryStatus module.
			var view = (global::UI.Modules.DiscoveryStatus)untypedView;
			view.Css.Margin.Bottom = 10;
			// The negative top margin pulls the status 12 units up toward the view above it.
			view.Css.Margin.Top = -12;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Applies to every PrimaryButton anywhere under QuitAssessmentPage.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "QuitAssessmentPage PrimaryButton")]
	[Zebble.Services.CssBody("margin: 10px 30px 0 30px; width: calc(\"Container\"); border-radius: 15px;")]
	[System.EscapeGCop("Auto-generated")]
	class QuitAssessmentPagePrimaryButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.QuitAssessmentPage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (global::Zebble.PrimaryButton)untypedView;
			// The Container strategy stands for calc("Container") in the body, so the width comes
			// from the container rather than a fixed value.
			view.Css.Width = Length.AutoStartegy.Container;
			// Named arguments carry the four-value shorthand 10px 30px 0 30px, which runs top,
			// right, bottom, left.
			view.Css.Margin(top: 10f, right: 30f, left: 30f, bottom: 0f);
			view.Css.Border.Radius = 15f;
			return Task.CompletedTask;
		}
	}

	[Zebble.Services.CssSelector(@"Styles\Common.css", "QuitAssessmentPage #LearnButton")]
	[Zebble.Services.CssBody("background: #F1B73C;")]
	[System.EscapeGCop("Auto-generated")]
	class QuitAssessmentPageLearnButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.QuitAssessmentPage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			// Only the background is set here; margins and radius come from the PrimaryButton rule
			// when LearnButton is that type.
			view.Css.BackgroundColor = "#F1B73C";
			return Task.CompletedTask;
		}
	}

	[Zebble.Services.CssSelector(@"Styles\Common.css", "QuitAssessmentPage .wd-title")]
	[Zebble.Services.CssBody("color: white; font-size: 32px; text-align: center; margin: 15px;")]
	[System.EscapeGCop("Auto-generated")]
	class QuitAssessmentPageWdTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.QuitAssessmentPage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 32f;
			view.Css.Margin(15f);
			view.Css.TextColor = Colors.White;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[Zebble.Services.CssSelector(@"Styles\Common.css", "QuitAssessmentPage .wd-note")]
	[Zebble.Services.CssBody("color: white; font-size: 18px; text-align: center; margin: 15px; margin-bottom: 30px;")]
	[System.EscapeGCop("Auto-generated")]
	class QuitAssessmentPageWdNoteCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.QuitAssessmentPage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18f;
			view.Css.Margin(15f);
			// Runs after Margin(15f) so the bottom becomes 30 while the other three sides stay 15;
			// swapping the two lines would reset the bottom to 15.
			view.Css.Margin.Bottom = 30;
			view.Css.TextColor = Colors.White;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Dark background for the scroller wrapper on DontGiveUpPage.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "DontGiveUpPage #BodyScrollerWrapper")]
	[Zebble.Services.CssBody("background: #121212;")]
	[System.EscapeGCop("Auto-generated")]
	class DontGiveUpPageBodyScrollerWrapperCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.DontGiveUpPage>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Background of any PrimaryButton inside a BaseModal.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "BaseModal PrimaryButton")]
	[Zebble.Services.CssBody("background: #ff005c;")]
	[System.EscapeGCop("Auto-generated")]
	class BaseModalPrimaryButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
			
			if (view == null)
				return false;
			
			return true;
		}

		/// <summary>
		/// The inline cast requires a PrimaryButton; any other view throws InvalidCastException.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			((global::Zebble.PrimaryButton)untypedView).Css.BackgroundColor = "#ff005c";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Popup with side margins proportional to the root width and a top margin that clears the safe
	/// area.
	/// </summary>
	[Zebble.Services.CssSelector(@"Styles\Common.css", "GoalPopup")]
	[Zebble.Services.CssBody("margin-left: calc(\"View.Root.Width, x => x / 20\"); margin-right: calc(\"View.Root.Width, x => x / 20\"); margin-top: calc(\"View.Root.FindDescendent<SafeArea>().Padding.Top, spt => spt + 30\"); padding: 0;")]
	[System.EscapeGCop("Auto-generated")]
	class GoalPopupCssRule : CssRule
	{
		/// <summary>
		/// No ancestors in the selector, so any view is accepted here; the cast in Apply requires a
		/// GoalPopup.
		/// </summary>
		public override bool Matches(View view) => true;

		public override Task Apply(View untypedView)
		{
			var view = (global::UI.Pages.GoalPopup)untypedView;
			view.Css.Padding(0f);
			// Each side margin is one twentieth of the root width: a 400-wide root gives 20 on the
			// left and 20 on the right, leaving 360 for the popup.
			view.Css.Margin.Left = View.Root.Width.ToBindableArgument((float x)=> (x) / 20);
			view.Css.Margin.Right = View.Root.Width.ToBindableArgument((float x)=> (x) / 20);
			// Top margin is the SafeArea's top padding plus 30: a padding of 44 gives 74. A
			// SafeArea must exist under the root for its Padding.Top to be read.
			view.Css.Margin.Top = View.Root.FindDescendent<global::Zebble.SafeArea>().Padding.Top.ToBindableArgument((float spt)=> spt + 30);
			return Task.CompletedTask;
		}
	}
	#pragma warning restore
}
