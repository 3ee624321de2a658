/*
 * Dark-mode styling rules: each class pairs a selector string with two overrides, where Matches
 * decides from a view's ancestors whether the rule applies and Apply writes the matching CSS
 * values onto the view. Matches walks outward from the view. It replaces its local variable with
 * each ancestor it finds, so the next search starts from there, and it returns false as soon as a
 * step finds nothing. The steps run in the reverse order of the selector, innermost part first.
 * Each rule ends by requiring an ancestor with class dark-mode. Apply does its work synchronously
 * and returns a completed task, and the classes share no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Pages = UI.Pages;
using Modules = UI.Modules;
using Plugin = Zebble.Plugin;
using Colors = Zebble.Colors;

namespace File_App.UI.Styles.Common
{
	using Zebble.Services;
	using static System.ZebbleStringExtensions;

	/// <summary>
	/// The selector and body attributes hold the rule text, and Apply repeats the body's values by
	/// hand, so editing one without the other leaves them out of step.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body .card .cardtitle")]
	[CssBody("color: white;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyCardCardtitleCssRule : CssRule
	{
		/// <summary>
		/// Only ancestors are tested, and the view's own cardtitle class is not checked in this
		/// method. Example: a view under .card, under #Body, under #BodyScrollerWrapper, inside a
		/// Subscribe page with a dark-mode ancestor passes every step and returns true. The same
		/// tree without dark-mode fails only at the last step.
		/// </summary>
		public override bool Matches(View view)
		{
			// Each search starts from the ancestor found by the step before, so reordering the
			// steps would accept a different nesting, for example #Body inside .card.
			view = CssEngine.FindParentByCssClass(view, "card");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			// The selector's Subscribe element name is matched by the page type, not by an id or
			// class.
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Colors.White is the typed form of the body's white, while other rules here assign
			// hex strings.
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body BenefitCarousel Carousel BenefitCarousel-SlideTemplate .Slide")]
	[CssBody("background: #323232;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyBenefitCarouselCarouselBenefitCarouselSlideTemplateSlideCssRule : CssRule
	{
		/// <summary>
		/// The .Slide part is the view itself and is not tested here, so the chain starts at the
		/// SlideTemplate ancestor.
		/// </summary>
		public override bool Matches(View view)
		{
			// The nested template type, the plugin Carousel and then the BenefitCarousel module
			// follow the selector's element names from innermost out.
			view = CssEngine.FindParentByType<Modules.BenefitCarousel.SlideTemplate>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByType<Modules.BenefitCarousel>(view);
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// A hex colour string is assigned straight to the background property.
			view.Css.BackgroundColor = "#323232";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body BenefitCarousel Carousel BenefitCarousel-SlideTemplate .Slide #Title")]
	[CssBody("color: white;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyBenefitCarouselCarouselBenefitCarouselSlideTemplateSlideTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Here .Slide is an ancestor rather than the target, so it is the first thing searched
			// for. Only then does the walk reach the template types.
			view = CssEngine.FindParentByCssClass(view, "Slide");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Modules.BenefitCarousel.SlideTemplate>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByType<Modules.BenefitCarousel>(view);
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body BenefitCarousel Carousel BenefitCarousel-SlideTemplate .Slide .description")]
	[CssBody("color: #e1e1e1;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyBenefitCarouselCarouselBenefitCarouselSlideTemplateSlideDescriptionCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The ancestor chain is the same as in the #Title rule, and only the applied text
			// colour differs.
			view = CssEngine.FindParentByCssClass(view, "Slide");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Modules.BenefitCarousel.SlideTemplate>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByType<Modules.BenefitCarousel>(view);
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Description text gets a lighter grey than the white used for the slide title.
			view.Css.TextColor = "#e1e1e1";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body #FreeDeals")]
	[CssBody("background: #2c2c2c;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyFreeDealsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// #FreeDeals is the target itself and is not tested, so the walk begins at #Body.
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body #FreeDeals .free-deal")]
	[CssBody("border-color: #464646; background: #323232;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyFreeDealsFreeDealCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// FreeDeals is found by id, while the target's free-deal class is not checked in this
			// method.
			view = CssEngine.FindParentById(view, "FreeDeals");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Only the border colour is written, so any border widths already on the view stay as
			// they are. The MyAccount ListViewItem rule instead replaces the whole Border.
			view.Css.Border.Color = "#464646";
			view.Css.BackgroundColor = "#323232";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body #FreeDeals .free-deal .name")]
	[CssBody("color: #fff;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyFreeDealsFreeDealNameCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The name class on the view itself is not tested. The walk requires a free-deal
			// ancestor first, then #FreeDeals above it.
			view = CssEngine.FindParentByCssClass(view, "free-deal");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "FreeDeals");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.Subscribe>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Three-digit hex #fff is passed as written and is not expanded to six digits.
			view.Css.TextColor = "#fff";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyProgress .btn-progress:active")]
	[CssBody("background: #464646;")]
	class DarkModeMyProgressBtnProgressActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This is the one rule here that tests the view itself. It needs class btn-progress
			// and the whole word active in its pseudo state, and fails before any ancestor walk
			// when either is missing.
			if(!HasClass(view, "btn-progress") || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			// Any MyProgress ancestor counts, however deep the button sits inside it.
			view = CssEngine.FindParentByType<Modules.MyProgress>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#464646";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode WordsList #TopButtons")]
	[CssBody("background: #2c2c2c;")]
	class DarkModeWordsListTopButtonsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// #TopButtons is not tested, so in this method any descendant of a WordsList page
			// under dark mode matches.
			view = CssEngine.FindParentByType<Pages.WordsList>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode WordsList #TopButtons .tab .txt")]
	[CssBody("color: #ffffff;")]
	class DarkModeWordsListTopButtonsTabTxtCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The .txt target is not tested. The walk goes from the tab ancestor to #TopButtons
			// and then to the page.
			view = CssEngine.FindParentByCssClass(view, "tab");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "TopButtons");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.WordsList>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#ffffff";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode WordsList ListView:lazy-loaded ListViewItem #SpIcon")]
	[CssBody("opacity: 0.9;")]
	class DarkModeWordsListListViewLazyLoadedListViewItemSpIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The ListView step needs both a type and a pseudo state, so it is done by a
			// hand-written loop after the ListViewItem is found by type.
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if(view == null) return false;
			// The loop starts at the item's parent, so the item itself is not examined. A ListView
			// without lazy-loaded is skipped and the climb continues above it.
			view = view.parent;
			while(true)
			{
				// Reaching the top of the tree without a lazy-loaded ListView ends the match with
				// false.
				if(view == null) return false;
				if(view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", true)) break;
				view = view.parent;
			}
			view = CssEngine.FindParentByType<Pages.WordsList>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Opacity takes a float, so 0.9 needs the f suffix.
			view.Css.Opacity = 0.9f;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #FixedContainer")]
	[CssBody("background: #121212;")]
	class DarkModeMyAccountFixedContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// #FixedContainer is not tested, so any dark-mode MyAccount descendant matches in this
			// method.
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body")]
	[CssBody("background: #121212;")]
	class DarkModeMyAccountBodyScrollerBodyCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The > combinator means #Body's direct parent must be #BodyScroller, so exactly one
			// step up is taken. A BodyScroller further up does not count, and #Body itself is not
			// tested.
			view = view.parent;
			if(view == null) return false;
			// The string != comparison is ordinal, so the Id must match exactly, including case.
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body #SegmentsContainer")]
	[CssBody("background: #121212;")]
	class DarkModeMyAccountBodyScrollerBodySegmentsContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Here #Body is found as an ancestor by search, and then its direct parent must be
			// #BodyScroller.
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = view.parent;
			if(view == null) return false;
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body Segment TextView")]
	[CssBody("background: #121212;")]
	class DarkModeMyAccountBodyScrollerBodySegmentTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any Segment ancestor counts, whether or not it is active.
			view = CssEngine.FindParentByType<Zebble.Segment>(view);
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = view.parent;
			if(view == null) return false;
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		/// <summary>
		/// Apply expects a TextView, and any other view type makes this cast throw
		/// InvalidCastException.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body Segment:active TextView")]
	[CssBody("background: #1f1f1f;")]
	class DarkModeMyAccountBodyScrollerBodySegmentActiveTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The walk starts from the parent, so the TextView itself cannot satisfy
			// Segment:active. The loop climbs past inactive Segments until one has the whole word
			// active in its pseudo state.
			view = view.parent;
			while(true)
			{
				if(view == null) return false;
				if(view is Zebble.Segment && view.PseudoCssState.ContainsWholeWord("active", true)) break;
				view = view.parent;
			}
			// After the active Segment the chain is the same as the non-active rule: a #Body
			// ancestor whose direct parent is #BodyScroller.
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = view.parent;
			if(view == null) return false;
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast has the same precondition as the other TextView rule and throws for
			// non-TextView views.
			var view = (TextView)untypedView;
			view.Css.BackgroundColor = "#1f1f1f";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body ScrollView")]
	[CssBody("background: #1f1f1f;")]
	class DarkModeMyAccountBodyScrollerBodyScrollViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The ScrollView target is tested only through Apply's cast, not here.
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = view.parent;
			if(view == null) return false;
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// A view that is not a ScrollView makes this cast throw InvalidCastException.
			var view = (ScrollView)untypedView;
			view.Css.BackgroundColor = "#1f1f1f";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body ScrollView > Stack")]
	[CssBody("background: #1f1f1f;")]
	class DarkModeMyAccountBodyScrollerBodyScrollViewStackCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The > in ScrollView > Stack means the view's direct parent must be a ScrollView, so
			// a Stack nested deeper fails at once.
			view = view.parent;
			if(view == null) return false;
			if(!(view is ScrollView)) return false;
			// From the ScrollView the walk checks for a #Body ancestor and its direct
			// #BodyScroller parent, as in the other MyAccount rules.
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = view.parent;
			if(view == null) return false;
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Apply expects a Stack, and the cast throws for other view types.
			var view = (Stack)untypedView;
			view.Css.BackgroundColor = "#1f1f1f";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode MyAccount #BodyScroller > #Body ListView ListViewItem")]
	[CssBody("border-bottom: 1px #464646;")]
	class DarkModeMyAccountBodyScrollerBodyListViewListViewItemCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The ListViewItem target is not tested here, so the walk begins at its ListView
			// ancestor.
			view = CssEngine.FindParentByType<ListView>(view);
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = view.parent;
			if(view == null) return false;
			if(view.Id != "BodyScroller") return false;
			view = CssEngine.FindParentByType<Pages.MyAccount>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ListViewItem)untypedView;
			// A new Border replaces the whole border: bottom width 1 and colour #464646, with
			// every other side at the Border defaults. Any border widths set earlier on the item
			// are dropped.
			view.Css.Border = new Border { Bottom = 1, Color = "#464646" };
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode WellDonePage #BodyScroller #Body #DiscoverBox")]
	[CssBody("background: #2c2c2c;")]
	class DarkModeWellDonePageBodyScrollerBodyDiscoverBoxCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// #DiscoverBox, the target, is not tested. These are plain descendant searches, so
			// unlike the MyAccount rules #Body need not be a direct child of #BodyScroller.
			view = CssEngine.FindParentById(view, "Body");
			if(view == null) return false;
			view = CssEngine.FindParentById(view, "BodyScroller");
			if(view == null) return false;
			view = CssEngine.FindParentByType<Pages.WellDonePage>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", ".dark-mode WordSummaryStart ListView:lazy-loaded ListViewItem #Content")]
	[CssBody("background: #2c2c2c;")]
	class DarkModeWordSummaryStartListViewLazyLoadedListViewItemContentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This uses the same lazy-loaded ListView walk as the WordsList icon rule but ends at
			// a WordSummaryStart page, and #Content itself is not tested.
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if(view == null) return false;
			view = view.parent;
			while(true)
			{
				if(view == null) return false;
				if(view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", true)) break;
				view = view.parent;
			}
			view = CssEngine.FindParentByType<Pages.WordSummaryStart>(view);
			if(view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}
}
