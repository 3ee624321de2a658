/*
 * Implements style rules from Styles\Common.css as CssRule subclasses, one per selector, each
 * pairing a Matches test with an Apply step. Matches climbs the view tree from the candidate view,
 * finding each required ancestor in turn from the innermost selector part outwards, and returns
 * false as soon as one is missing. Apply writes the declarations given in the class's CssBody
 * attribute straight onto view.Css, mostly a font name plus bold or italic, and finishes
 * synchronously. The rules share no state. Each ancestor search starts from the view found by the
 * previous one, so the order of the calls fixes the nesting that is required.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
 
namespace File_App.UI.Styles.Common
{
	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "MyProgress .btn-progress:active")]
	[CssBody("background: #eaeaea;")]
	class MyProgressBtnProgressActiveCssRule : CssRule
	{
		/// <summary>
		/// The view itself needs both the class and the pseudo-state, and it also needs a
		/// MyProgress ancestor. For example, a view with class btn-progress in the active state
		/// inside a MyProgress matches, while the same view outside one does not.
		/// </summary>
		public override bool Matches(View view)
		{
			// Both tests are on the view itself and run before any tree walk, so a failed class or
			// pseudo-state check returns false at once.
			if (!HasClass(view, "btn-progress") || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			// The parameter is reused to hold the found ancestor. Only whether it is null matters
			// here, since no further search follows.
			view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view); if (view == null) return false;
			return true;
		}

		/// <summary>
		/// Apply assumes Matches has accepted this view. It sets only the background colour given
		/// in the CssBody text.
		/// </summary>
		public override Task Apply(View view)
		{
			// The hex text becomes a Color through Color's explicit conversion from string.
			view.Css.BackgroundColor = (Color)"#eaeaea";
			// Nothing is awaited, so the cached completed task is returned.
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Tabs Tabs-Tab #Label")]
	[CssBody("font-family: \"SFProText-Light.otf#SF Pro Text\"; font-weight: normal;")]
	class TabsTabsTabLabel_2CssRule : CssRule
	{
		/// <summary>
		/// The selector is checked from right to left: first the nearest Tabs.Tab ancestor, then a
		/// Tabs above that Tab. The #Label part, the view's own id, is not tested in this method.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Tabs.Tab>(view); if (view == null) return false;
			// This search starts from the found Tab, not from the original view, so the Tabs must
			// enclose the Tab.
			view = CssEngine.FindParentByType<Zebble.Tabs>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The font-family value is copied as written, file name first and family name after
			// the '#'.
			view.Css.Font.Name = "SFProText-Light.otf#SF Pro Text";
			// font-weight normal in the CSS body becomes Bold false.
			view.Css.Font.Bold = false;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer Button")]
	[CssBody("font-family: \"SFProText-Light.otf#SF Pro Text\"; font-weight: normal;")]
	class MenuDisplayerMainMenuMenuContainerButton_1CssRule : CssRule
	{
		/// <summary>
		/// Three ancestors must nest as MenuDisplayer, then MainMenu, then the view with id
		/// MenuContainer, and they are looked up innermost first. The Button part of the selector
		/// is not tested here.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "MenuContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Apply requires a Button. Any other View type makes this cast throw
			// InvalidCastException.
			var view = (Button)untypedView;
			view.Css.Font.Name = "SFProText-Light.otf#SF Pro Text";
			view.Css.Font.Bold = false;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".pro-box .box-name")]
	[CssBody("font-family: \"SFProText-Light.otf#SF Pro Text\"; font-weight: normal;")]
	class ProBoxBoxName_2CssRule : CssRule
	{
		/// <summary>
		/// Only the pro-box ancestor is tested. The view's own box-name class is not checked in
		/// this method.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "pro-box"); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Light.otf#SF Pro Text";
			view.Css.Font.Bold = false;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".pro-box .box-title")]
	[CssBody("font-family: \"SFProText-Light.otf#SF Pro Text\"; font-weight: normal;")]
	class ProBoxBoxTitle_1CssRule : CssRule
	{
		/// <summary>
		/// This is the same ancestor test as the .box-name rule above. The two rules differ only in
		/// the final class of their selectors.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "pro-box"); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Light.otf#SF Pro Text";
			view.Css.Font.Bold = false;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SelfAssessment AssessmentCard")]
	[CssBody("font-family: \"SFProText-Regular.otf#SF Pro Text\"; font-weight: normal;")]
	class SelfAssessmentAssessmentCard_1CssRule : CssRule
	{
		/// <summary>
		/// Any view under a SelfAssessment page passes. The AssessmentCard type only comes into
		/// play through the cast in Apply.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Passing a view that is not an AssessmentCard makes this cast throw
			// InvalidCastException.
			var view = (global::UI.Modules.AssessmentCard)untypedView;
			view.Css.Font.Name = "SFProText-Regular.otf#SF Pro Text";
			view.Css.Font.Bold = false;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".font-italic")]
	[CssBody("font-family: \"SFProText-LightItalic.otf#SF Pro Text\"; font-italic: calc(\"true\");")]
	class FontItalicCssRule : CssRule
	{
		/// <summary>
		/// The selector has no ancestor part, so every view passed in is accepted. The .font-italic
		/// class itself is not tested here.
		/// </summary>
		public override bool Matches(View view)
		{
			return true;
		}

		public override Task Apply(View view)
		{
			// The CSS value calc("true") for font-italic turns into the plain boolean set on the
			// next line.
			view.Css.Font.Name = "SFProText-LightItalic.otf#SF Pro Text";
			// Italic is switched on and Bold is left untouched, so a bold setting from another
			// rule survives.
			view.Css.Font.Italic = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Practice #Message")]
	[CssBody("font-family: \"SFProText-LightItalic.otf#SF Pro Text\"; font-italic: calc(\"true\");")]
	class PracticeMessage_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the Practice page ancestor is tested. The view's own #Message id is not checked
			// in this method.
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// This body is the same as the .font-italic rule's: the LightItalic face with Italic
			// set to true.
			view.Css.Font.Name = "SFProText-LightItalic.otf#SF Pro Text";
			view.Css.Font.Italic = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #SlidesContainer Practice-ExampleTemplate #Example")]
	[CssBody("font-family: \"SFProText-LightItalic.otf#SF Pro Text\"; font-italic: calc(\"true\");")]
	class PracticeExamplesContainerSlidesContainerPracticeExampleTemplateExample_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Four ancestors are found innermost first: ExampleTemplate, SlidesContainer,
			// ExamplesContainer, then the Practice page. For example, a SlidesContainer that is
			// not inside an ExamplesContainer makes the third lookup return null.
			view = CssEngine.FindParentByType<global::UI.Pages.Practice.ExampleTemplate>(view); if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer"); if (view == null) return false;
			view = CssEngine.FindParentById(view, "ExamplesContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The #Example id of the view itself was not tested in Matches. Any view inside the
			// matched chain gets this font.
			view.Css.Font.Name = "SFProText-LightItalic.otf#SF Pro Text";
			view.Css.Font.Italic = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .usage-type")]
	[CssBody("font-family: \"SFProText-LightItalic.otf#SF Pro Text\"; font-italic: calc(\"true\");")]
	class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateUsageType_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The Carousel must sit between the SlideTemplate and the Panel, and the PeekViewLearn
			// page must enclose the Panel. A slide template that is not in a carousel fails at the
			// second step.
			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view); if (view == null) return false;
			view = CssEngine.FindParentById(view, "Panel"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The .usage-type class of the view itself was not checked in Matches.
			view.Css.Font.Name = "SFProText-LightItalic.otf#SF Pro Text";
			view.Css.Font.Italic = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .example")]
	[CssBody("font-family: \"SFProText-LightItalic.otf#SF Pro Text\"; font-italic: calc(\"true\");")]
	class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateExample_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This is the same ancestor chain as the .usage-type rule above. Only the final class
			// in the selector differs.
			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view); if (view == null) return false;
			view = CssEngine.FindParentById(view, "Panel"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The body is copied from the CssBody attribute: LightItalic face with Italic set to
			// true.
			view.Css.Font.Name = "SFProText-LightItalic.otf#SF Pro Text";
			view.Css.Font.Italic = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "WordSummaryStart ListView:lazy-loaded ListViewItem #SubTitle")]
	[CssBody("font-family: \"SFProText-LightItalic.otf#SF Pro Text\"; font-italic: calc(\"true\");")]
	class WordSummaryStartListViewLazyLoadedListViewItemSubTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The nearest ListViewItem is found first, and the remaining checks start from it.
			view = CssEngine.FindParentByType<Zebble.ListViewItem>(view); if (view == null) return false;
			// A hand-written loop is used because this step needs both a type test and a
			// pseudo-state test. It starts at the item's parent and climbs until it reaches a
			// ListView whose pseudo-state contains lazy-loaded, or runs past the root to null. For
			// example, with an item in a plain ListView nested inside a lazy-loaded ListView, the
			// inner one is passed over and the outer one is taken.
			view = view.parent; while (view != null && !(view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", true))) view = view.parent; if (view == null) return false;
			// The WordSummaryStart search continues from the lazy-loaded ListView, so the page
			// must enclose that list.
			view = CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The view's own #SubTitle id was not tested in Matches.
			view.Css.Font.Name = "SFProText-LightItalic.otf#SF Pro Text";
			view.Css.Font.Italic = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer .title")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class MenuDisplayerMainMenuMenuContainerTitle_1CssRule : CssRule
	{
		/// <summary>
		/// This is the same ancestor chain as the MenuContainer Button rule. Here Apply has no
		/// cast, so any view type is accepted.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "MenuContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The Semibold face is chosen by font name, and Bold true on the next line reflects
			// font-weight bold.
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #UncoverContainer #UncoverRange")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class GapMapListViewGapMapWordRangeContentUncoverContainerUncoverRange_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// There are five levels, found innermost first: UncoverContainer, Content,
			// GapMap.WordRange, ListView, then GapMap. Missing any one of them returns false.
			view = CssEngine.FindParentById(view, "UncoverContainer"); if (view == null) return false;
			view = CssEngine.FindParentById(view, "Content"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.ListView>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.GapMap>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The #UncoverRange id of the view itself was not checked before this font is set.
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Guide TextView")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class GuideTextView_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only a Guide page ancestor is required. The TextView type is checked only by the
			// cast in Apply.
			view = CssEngine.FindParentByType<global::UI.Pages.Guide>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Any view that is not a TextView makes this cast throw InvalidCastException.
			var view = (TextView)untypedView;
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Practice #SlidesContainer GoogleAdView #Headline")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class PracticeSlidesContainerGoogleAdViewHeadline_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The GoogleAdView type comes from the Zebble AdMob plugin. It must lie inside a
			// SlidesContainer, which must lie inside the Practice page.
			view = CssEngine.FindParentByType<global::Zebble.AdMob.GoogleAdView>(view); if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The view's own #Headline id is not tested in Matches.
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Practice #SlidesContainer .Slid .word-text")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class PracticeSlidesContainerSlidWordText_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The Slid class name is used exactly as the selector spells it. After it,
			// SlidesContainer and Practice must enclose it in that order.
			view = CssEngine.FindParentByCssClass(view, "Slid"); if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Practice #SlidesContainer .Slid .row-decision .result")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class PracticeSlidesContainerSlidRowDecisionResult_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The row-decision ancestor is found first, and the Slid search starts above it. If
			// the classes are nested the other way round, there is no match.
			view = CssEngine.FindParentByCssClass(view, "row-decision"); if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "Slid"); if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The .result class of the view itself was not checked in Matches.
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "RemoveView #Caption")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class RemoveViewCaption_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the RemoveView page ancestor is tested. The view's own #Caption id is not
			// checked here.
			view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "WordVideoListSummary .wordName")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class WordVideoListSummaryWordName_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any view under a WordVideoListSummary page matches. The .wordName class is not
			// tested in this method.
			view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "WordVideoListSummary #TextContainer TextView")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class WordVideoListSummaryTextContainerTextView_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// A TextContainer ancestor is needed first, and the WordVideoListSummary page must
			// enclose it.
			view = CssEngine.FindParentById(view, "TextContainer"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Apply requires a TextView. Any other View type makes this cast throw
			// InvalidCastException.
			var view = (TextView)untypedView;
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SelfAssessment #UnknownBox")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class SelfAssessmentUnknownBox_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This is the same test as the KnownBox rule below. The two differ only in the id
			// named in their selectors, and that id is not checked here.
			view = CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SelfAssessment #KnownBox")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class SelfAssessmentKnownBox_2CssRule : CssRule
	{
		/// <summary>
		/// Only the SelfAssessment page ancestor is tested. The #KnownBox id is not checked.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SelfAssessmentBestWord Container .subtitle")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class SelfAssessmentBestWordContainerSubtitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The nearest Container is found first, and the SelfAssessmentBestWord search starts
			// from it. The view's own .subtitle class is not tested.
			view = CssEngine.FindParentByType<Zebble.Container>(view); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentBestWord>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #AnswerContainer #cardIndex")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class ChallengeMePopupModalPanelWrapperAnswerContainerCardIndex_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// AnswerContainer, then ModalPanelWrapper, then the ChallengeMePopup page, each
			// searched from the previous match. The #cardIndex id of the view itself is not
			// checked.
			view = CssEngine.FindParentById(view, "AnswerContainer"); if (view == null) return false;
			view = CssEngine.FindParentById(view, "ModalPanelWrapper"); if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>This class is auto generated.</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "UndoOptions .UnodOptionButton")]
	[CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
	class UndoOptionsUnodOptionButton_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the UndoOptions page ancestor is tested. The UnodOptionButton class, spelled as
			// in the selector, is not checked in this method.
			view = CssEngine.FindParentByType<global::UI.Pages.UndoOptions>(view); if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The font name and Bold true follow the CssBody declarations: the Semibold face with
			// font-weight bold.
			view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}
