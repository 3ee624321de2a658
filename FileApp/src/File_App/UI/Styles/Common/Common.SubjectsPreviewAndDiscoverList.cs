/*
 * Styles for the SubjectsPreview carousel, the lazy-loaded list inside DiscoverListView, and
 * NoInternetView. Each style is a CssRule subclass whose attributes record a selector and a CSS
 * body. Matches reports whether a view falls under that selector by climbing the view's parent
 * chain and testing ancestor types, pseudo-states or Ids. Apply writes the body's values onto the
 * view's Css and returns an already completed task. The rules hold no fields and share no state,
 * so each one can be read and changed alone.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Plugin;
using Zebble.Services;
using UI.Modules;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Matches below checks only that a SubjectsPreview lies above the view; Apply then writes the
	/// CssBody values one property at a time.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:4", "SubjectsPreview .HeaderText")]
	[CssBody("margin-top: 15px; font-family: \"Poppins-SemiBold.otf#Poppins\"; font-size: 12px; width: calc(\"Content\"); padding-right: 3px;")]
	class SubjectsPreviewHeaderTextCssRule : CssRule
	{
		public override bool Matches(View view) => CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		public override Task Apply(View view)
		{
			// calc("Content") in the body becomes Length.AutoStrategy.Content, so the width comes
			// from the view's own content instead of a fixed number.
			view.Css.Width = Length.AutoStrategy.Content;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Size = 12;
			view.Css.Padding.Right = 3;
			view.Css.Margin.Top = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:4", "SubjectsPreview Carousel")]
	[CssBody("height: 120px; margin-top: 3px; width: calc(\"Container\");")]
	class SubjectsPreviewCarouselCssRule : CssRule
	{
		public override bool Matches(View view) => CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		public override Task Apply(View untypedView)
		{
			// Apply needs the matched view to be a Carousel; for any other view type the cast
			// throws InvalidCastException before a single property is written.
			var view = (Carousel)untypedView;
			view.Css.Height = 120;
			// AutoStrategy.Container is the counterpart of calc("Container") in the body.
			view.Css.Width = Length.AutoStrategy.Container;
			view.Css.Margin.Top = 3;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:4", "SubjectsPreview Carousel Carousel-Slide")]
	[CssBody("height: calc(\"Content\"); padding: 0; margin: 0;")]
	class SubjectsPreviewCarouselCarouselSlideCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The lookup follows the selector outward: first a Carousel above the slide, then a
			// SubjectsPreview above that Carousel. A SubjectsPreview that sits only between the
			// slide and the Carousel is not found by the second search.
			view = CssEngine.FindParentByType<Carousel>(view);
			// The null test guards the second lookup; && short-circuits, so FindParentByType is
			// never handed a null view.
			return view != null && CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		}
		public override Task Apply(View untypedView)
		{
			// Apply needs a Carousel.Slide; any other view type makes this cast throw.
			var view = (Carousel.Slide)untypedView;
			view.Css.Height = Length.AutoStrategy.Content;
			// Padding(0) and Margin(0) set all four sides at once, mirroring the padding: 0 and
			// margin: 0 shorthands.
			view.Css.Padding(0);
			view.Css.Margin(0);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:4", "SubjectsPreview Carousel WordListCard")]
	[CssBody("height: 100px; width: 80px; margin-left: 4px;")]
	class SubjectsPreviewCarouselWordListCardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same Carousel-then-SubjectsPreview lookup as the slide rule above.
			view = CssEngine.FindParentByType<Carousel>(view);
			return view != null && CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		}
		public override Task Apply(View untypedView)
		{
			// Apply needs a WordListCard; for other views the cast throws.
			var view = (WordListCard)untypedView;
			view.Css.Height = 100;
			view.Css.Width = 80;
			view.Css.Margin.Left = 4;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("", "SubjectsPreview Carousel WordListCard:subject-card")]
	[CssBody("height: 120px;")]
	class SubjectsPreviewCarouselWordListCardSubjectCardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This rule first tests the view itself: it must be a WordListCard whose
			// PseudoCssState holds the whole word subject-card. If not, it returns false before
			// any ancestor search.
			if (!(view is WordListCard && view.PseudoCssState.ContainsWholeWord("subject-card"))) return false;
			view = CssEngine.FindParentByType<Carousel>(view);
			return view != null && CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		}
		public override Task Apply(View untypedView)
		{
			var view = (WordListCard)untypedView;
			// The general WordListCard rule writes 100 to the same Height; when both run on a
			// subject-card, the value from whichever Apply runs last stays.
			view.Css.Height = 120;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "SubjectsPreview Carousel WordListCard:subject-card ImageView")]
	[CssBody("height: 80px; margin-top: 0;")]
	class SubjectsPreviewCarouselWordListCardSubjectCardImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The walk starts at the parent, so the ImageView itself never counts as the card. It
			// climbs until it finds a WordListCard in the subject-card state or runs out of
			// ancestors.
			view = view.parent;
			while (view != null)
			{
				if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("subject-card")) break;
				view = view.parent;
			}
			// With no such card above, the rule fails. Otherwise the Carousel search starts from
			// the card, so the Carousel has to enclose the card and not just the image.
			if (view == null) return false;
			view = CssEngine.FindParentByType<Carousel>(view);
			return view != null && CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		}
		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.Height = 80;
			// The top margin is written as 0 explicitly, so a top margin set earlier on this
			// ImageView is replaced.
			view.Css.Margin.Top = 0;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:7", "SubjectsPreview Carousel WordListCard:fake ImageView")]
	[CssBody("margin-top: 15px; height: 50px; width: 50px;")]
	class SubjectsPreviewCarouselWordListCardFakeImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.parent;
			while (view != null)
			{
				// This is the same climb as the subject-card image rule but keyed on fake. A card
				// whose state holds both words satisfies both rules, and the later Apply decides
				// height and top margin (80 and 0 versus 50 and 15).
				if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("fake")) break;
				view = view.parent;
			}
			if (view == null) return false;
			view = CssEngine.FindParentByType<Carousel>(view);
			return view != null && CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view) != null;
		}
		public override Task Apply(View untypedView)
		{
			// Apply needs an ImageView; the cast throws for any other view.
			var view = (ImageView)untypedView;
			view.Css.Height = 50;
			view.Css.Width = 50;
			view.Css.Margin.Top = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("", "SubjectsPreview#WordRanges #Carousel")]
	[CssBody("height: 100px;")]
	class SubjectsPreviewWordRangesCarouselCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.parent;
			while (view != null)
			{
				// The loop stops at the first ancestor that is a SubjectsPreview with Id exactly
				// "WordRanges". String == compares ordinally, so case must match.
				if (view is global::UI.Modules.SubjectsPreview && view.Id == "WordRanges") break;
				view = view.parent;
			}
			// Reaching the root without that ancestor leaves view null, so the rule does not
			// match.
			return view != null;
		}
		public override Task Apply(View view)
		{
			// Apply takes a plain View, so there is no cast here that could fail.
			view.Css.Height = 100;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "DiscoverListView ListView:lazy-loaded ListViewItem")]
	[CssBody("padding: 0px 0px 10px 0px; border: 0;")]
	class DiscoverListViewListViewLazyLoadedListViewItemCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The search starts above the view, looking for a ListView whose pseudo-state holds
			// lazy-loaded. It then requires a DiscoverListView above that ListView.
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View untypedView)
		{
			var view = (ListViewItem)untypedView;
			// Named arguments set each side. Only the bottom gets 10, leaving 10 below each item's
			// content and nothing on the other three sides.
			view.Css.Padding(top: 0, right: 0, bottom: 10, left: 0);
			view.Css.Border = 0;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:9", "DiscoverListView ListView:lazy-loaded ListViewItem .row-content")]
	[CssBody("background-color: #FFFFFF;")]
	class DiscoverListViewListViewLazyLoadedListViewItemRowContentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// There are three stages, innermost first: a ListViewItem above the view, a
			// lazy-loaded ListView above that item, then a DiscoverListView above the ListView.
			// Failure at any stage returns false.
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			// Starting the ListView walk at the item's parent keeps the item itself out of that
			// search.
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// Colors.White stands for #FFFFFF from the body.
			view.Css.BackgroundColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("", "DiscoverListView ListView:lazy-loaded ListViewItem .word-container")]
	[CssBody("padding-right: 10px; padding-bottom: 6px;")]
	class DiscoverListViewListViewLazyLoadedListViewItemWordContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This is the same three-stage lookup as the .row-content rule; the two rules differ
			// only in Apply.
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// Only the right and bottom padding are written; the top and left keep whatever they
			// held before.
			view.Css.Padding.Right = 10;
			view.Css.Padding.Bottom = 6;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "DiscoverListView ListView:lazy-loaded ListViewItem .button-container")]
	[CssBody("height: calc(\"Container\"); padding-right: 6px; padding-top: 6px; padding-bottom: 6px;")]
	class DiscoverListViewListViewLazyLoadedListViewItemButtonContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// The height follows the container, while the padding is 6 on three sides and the left
			// side is left alone.
			view.Css.Height = Length.AutoStrategy.Container;
			view.Css.Padding.Right = 6;
			view.Css.Padding.Top = 6;
			view.Css.Padding.Bottom = 6;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:11", "DiscoverListView ListView:lazy-loaded ListViewItem .image-canvas")]
	[CssBody("width: 100px; height: 75px; margin-right: 15px;")]
	class DiscoverListViewListViewLazyLoadedListViewItemImageCanvasCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// The fixed box is 100 wide by 75 high, a 4:3 ratio, with 15 of space to its right.
			view.Css.Height = 75;
			view.Css.Width = 100;
			view.Css.Margin.Right = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:11", "DiscoverListView ListView:lazy-loaded ListViewItem .primary")]
	[CssBody("font-size: 16px; text-align: left; margin-top: 5px; margin-bottom: 5px; vertical-align: top;")]
	class DiscoverListViewListViewLazyLoadedListViewItemPrimaryCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 16;
			view.Css.Margin.Top = 5;
			view.Css.Margin.Bottom = 5;
			// text-align: left maps to Alignment.Left.
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:11", "DiscoverListView ListView:lazy-loaded ListViewItem .secondary")]
	[CssBody("font-size: 11px; text-align: left; height: 30px; vertical-align: top;")]
	class DiscoverListViewListViewLazyLoadedListViewItemSecondaryCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// A fixed height of 30 caps the secondary text's box whatever its length.
			view.Css.Height = 30;
			view.Css.Font.Size = 11;
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "DiscoverListView ListView:lazy-loaded ListViewItem .knew-button")]
	[CssBody("width: 60px; height: 28px; font-size: 11px; color: #FFFFFF; border-radius: 5px; text-align: center; margin-bottom: 8px;")]
	class DiscoverListViewListViewLazyLoadedListViewItemKnewButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// This button matches the .learn-button size of 60 by 28, plus a bottom margin of 8.
			// text-align: center becomes Alignment.Middle.
			view.Css.Height = 28;
			view.Css.Width = 60;
			view.Css.Font.Size = 11;
			view.Css.Margin.Bottom = 8;
			// The cast turns the hex string into a Color; the .row-content rule reaches the same
			// white through Colors.White.
			view.Css.TextColor = (Color)"#FFFFFF";
			view.Css.BorderRadius = 5;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:13", "DiscoverListView ListView:lazy-loaded ListViewItem .learn-button")]
	[CssBody("width: 60px; height: 28px; font-size: 11px; color: #FFFFFF; border-radius: 5px; text-align: center;")]
	class DiscoverListViewListViewLazyLoadedListViewItemLearnButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ListViewItem>(view);
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			return view != null && CssEngine.FindParentByType<DiscoverListView>(view) != null;
		}
		public override Task Apply(View view)
		{
			// Same size, font, color and radius as .knew-button, with no bottom margin.
			view.Css.Height = 28;
			view.Css.Width = 60;
			view.Css.Font.Size = 11;
			view.Css.TextColor = (Color)"#FFFFFF";
			view.Css.BorderRadius = 5;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:13", "NoInternetView #TitleTextView")]
	[CssBody("text-align: center; color: #755985; font-size: 14px; margin-top: 29px;")]
	class NoInternetViewTitleTextViewCssRule : CssRule
	{
		/// <summary>
		/// Each of the four NoInternetView rules uses this same ancestor-only test, so they differ
		/// only in what Apply writes.
		/// </summary>
		public override bool Matches(View view) => CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view) != null;
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 14;
			view.Css.Margin.Top = 29;
			view.Css.TextAlignment = Alignment.Middle;
			// The same #755985 text color is used by the ContentTextView rule below.
			view.Css.TextColor = (Color)"#755985";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:13", "NoInternetView #ContentTextView")]
	[CssBody("text-align: center; font-size: 11px; color: #755985; margin-top: 9px; margin-bottom: 32px;")]
	class NoInternetViewContentTextViewCssRule : CssRule
	{
		public override bool Matches(View view) => CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view) != null;
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 11;
			view.Css.Margin.Top = 9;
			// The top margin of 9 and bottom margin of 32 space the content text between the
			// title's block and whatever follows.
			view.Css.Margin.Bottom = 32;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = (Color)"#755985";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:13", "NoInternetView #BackgroundView")]
	[CssBody("margin-top: 13px; background-color: white;")]
	class NoInternetViewBackgroundViewCssRule : CssRule
	{
		public override bool Matches(View view) => CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view) != null;
		public override Task Apply(View view)
		{
			view.Css.Margin.Top = 13;
			// background-color: white from the body becomes Colors.White.
			view.Css.BackgroundColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:13", "NoInternetView #LoadingImageView")]
	[CssBody("background-image: url(\"Images/Icons/white/Loading.png\"); width: 40px; height: 40px; margin-top: 36px;")]
	class NoInternetViewLoadingImageViewCssRule : CssRule
	{
		public override bool Matches(View view) => CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view) != null;
		public override Task Apply(View view)
		{
			view.Css.Height = 40;
			view.Css.Width = 40;
			view.Css.Margin.Top = 36;
			// Apply only stores the relative path string; the image is not loaded here.
			view.Css.BackgroundImagePath = "Images/Icons/white/Loading.png";
			return Task.CompletedTask;
		}
	}
}
