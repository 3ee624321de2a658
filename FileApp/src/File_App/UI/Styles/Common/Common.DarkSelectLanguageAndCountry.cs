/*
 * Dark-theme style rules for the language list, the country popup, the share-words button and the
 * screenshot upload screen. Each selector is written twice: once keyed on an ancestor carrying the
 * dark-mode CSS class, and once on an enclosing Page whose pseudo state holds the word dark. Every
 * Matches walks up the view tree, reading the selector from right to left, and each lookup starts
 * from the ancestor the previous lookup found, so the ancestors must be nested in selector order.
 * A step that finds nothing returns false at once, and only a full chain lets Apply set one or two
 * Css properties synchronously. The rules keep no fields and share no state.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Matches a view nested under a list-item, LanguageListView, container, a SelectLanguage page
	/// and a dark-mode ancestor, in that order from the view upward, and gives it the background
	/// colour named in the CssBody attribute.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:40", ".dark-mode SelectLanguage .container #LanguageListView .list-item #Content")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class DarkModeSelectLanguageContainerLanguageListViewListItemContentCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Nothing here tests the view itself; the result depends only on its ancestor chain. For
		/// example, a view inside a list-item in LanguageListView in a container on a
		/// SelectLanguage page under a dark-mode view passes all five lookups and returns true.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			// Searching from the list-item just found, not from the original view, makes the list
			// view an ancestor of that list-item rather than any ancestor of the view.
			view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			// The type lookup matches the page class itself, so the container must sit inside a
			// SelectLanguage instance.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			if (view is null) return false;
			// This final class lookup is the only dark-theme condition in this variant; the
			// Page:dark variant below replaces it with a pseudo-state walk.
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		/// <summary>
		/// The colour string is cast to Zebble.Color and written straight into the view's Css; no
		/// work is awaited, so a completed task is returned.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Same selector path as the rule above, except that the dark condition comes from an enclosing
	/// Page whose pseudo CSS state contains the word dark, not from a CSS class.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:40", "Page:dark SelectLanguage .container #LanguageListView .list-item #Content")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class PageDarkSelectLanguageContainerLanguageListViewListItemContentCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			if (view is null) return false;
			// The walk starts at the parent of the SelectLanguage view, so the pseudo state of the
			// matched SelectLanguage view itself is never tested; only its ancestors can satisfy
			// the dark condition.
			view = view.parent;
			// Climbs one parent per pass until it finds a Page in the dark state (match) or runs
			// past the root (no match). A Page that is not dark does not end the search; its
			// ancestors are still checked.
			while (true)
			{
				if (view is null) return false;
				// Both conditions are required: a non-Page view with dark in its pseudo state is
				// skipped.
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		/// <summary>
		/// Sets the same colour as the class-based variant, so both routes to dark mode look the
		/// same.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Pressed-state counterpart of the list-item content rule. It uses a second colour for a
	/// Content view whose pseudo state includes active.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:44", ".dark-mode SelectLanguage .container #LanguageListView .list-item #Content:active")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919;")]
	class DarkModeSelectLanguageContainerLanguageListViewListItemContentActiveCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Unlike the plain rules, this variant tests the view itself first. It must have Id
			// Content and the active pseudo state, so an inactive Content or an active view with
			// another Id is rejected before any ancestor walk.
			if (view.Id != "Content" || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		/// <summary>
		/// Replaces the background colour set by the plain rule whenever this rule is applied to
		/// the same view.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the active rule: the same Id and active checks, then the same ancestor
	/// path, ending in the upward search for a dark Page.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:44", "Page:dark SelectLanguage .container #LanguageListView .list-item #Content:active")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919;")]
	class PageDarkSelectLanguageContainerLanguageListViewListItemContentActiveCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The own-view checks run first and are cheap, so most views leave here without
			// walking the tree.
			if (view.Id != "Content" || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			if (view is null) return false;
			// As in the other Page:dark rules, the SelectLanguage view is skipped and the search
			// for a dark Page starts at its parent.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Swaps the background image of an ImageView inside the Content of a language list item in
	/// dark mode.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:44", ".dark-mode SelectLanguage .container #LanguageListView .list-item #Content ImageView")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\u0022Images/Icons/white/language.png\u0022);")]
	class DarkModeSelectLanguageContainerLanguageListViewListItemContentImageViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The walk starts one level lower than in the colour rules. It first finds the Content
			// ancestor, then continues to list-item and beyond.
			view = Zebble.Services.CssEngine.FindParentById(view, "Content");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		/// <summary>
		/// Apply takes an untyped view and requires it to be an ImageView; any other view makes the
		/// cast throw InvalidCastException.
		/// </summary>
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.ImageView)untypedView;
			// The image is set through a path string, the url() value from the CssBody attribute
			// without its wrapper.
			view.Css.BackgroundImagePath = "Images/Icons/white/language.png";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the image rule, with the same Content-to-SelectLanguage chain and the same
	/// ImageView cast in Apply.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:44", "Page:dark SelectLanguage .container #LanguageListView .list-item #Content ImageView")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\u0022Images/Icons/white/language.png\u0022);")]
	class PageDarkSelectLanguageContainerLanguageListViewListItemContentImageViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "Content");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
			if (view is null) return false;
			// The walk past the SelectLanguage view is the same as in the other Page:dark rules
			// and ends with false at the root.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// The same cast precondition holds here; a non-ImageView view makes Apply throw.
			var view = (Zebble.ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/white/language.png";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Colours the container of a SelectCountryPopup in dark mode. Its CssSelector attribute
	/// carries an empty source location, unlike most rules here.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", ".dark-mode SelectCountryPopup .container")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class DarkModeSelectCountryPopupContainerCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Only two ancestors are required here: a SelectCountryPopup and, above it, a dark-mode
		/// view. No container ancestor is searched for, because .container is the last part of the
		/// selector.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		/// <summary>
		/// A single background colour, the same one the SelectLanguage list items use.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the popup container rule: a SelectCountryPopup ancestor, then a dark Page
	/// somewhere above it.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", "Page:dark SelectCountryPopup .container")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class PageDarkSelectCountryPopupContainerCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			// Starting at the popup's parent means the popup's own pseudo state cannot satisfy the
			// dark test.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Styles the SearchBox of the country popup in dark mode with a background colour and a
	/// one-pixel border.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:40", ".dark-mode SelectCountryPopup .container #SearchBox")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333; border: 1px solid #595959;")]
	class DarkModeSelectCountryPopupContainerSearchBoxCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The chain needs a container ancestor, a SelectCountryPopup above it, and a dark-mode
		/// view above that. The SearchBox Id is not tested on the view itself.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			// The declaration 1px solid #595959 becomes a Border built from width 1 and the
			// colour. The word solid is not passed to the constructor.
			view.Css.Border = new Zebble.Border(1f, (Zebble.Color)"#595959");
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the SearchBox rule, with the same two properties applied once a dark Page
	/// is found above the popup.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:40", "Page:dark SelectCountryPopup .container #SearchBox")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333; border: 1px solid #595959;")]
	class PageDarkSelectCountryPopupContainerSearchBoxCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			// From here the search for a dark Page follows the same pattern as every other
			// Page:dark rule in this file.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			// Background and border are set one after the other; neither depends on the other.
			view.Css.Border = new Zebble.Border(1f, (Zebble.Color)"#595959");
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Country-list equivalent of the first language rule. The chain runs list-item,
	/// CountryListView, container, SelectCountryPopup, dark-mode.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:46", ".dark-mode SelectCountryPopup .container #CountryListView .list-item #Content")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class DarkModeSelectCountryPopupContainerCountryListViewListItemContentCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			// Searching for CountryListView from the found list-item ties the item to the country
			// list and not to some other list inside the popup.
			view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the country list-item rule.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:46", "Page:dark SelectCountryPopup .container #CountryListView .list-item #Content")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class PageDarkSelectCountryPopupContainerCountryListViewListItemContentCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			// A popup with no dark Page among its ancestors makes the loop reach a null parent and
			// return false.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#333333";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Pressed-state rule for country list items. It requires the view's own Id to be Content and
	/// its pseudo state to include active.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:46", ".dark-mode SelectCountryPopup .container #CountryListView .list-item #Content:active")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919;")]
	class DarkModeSelectCountryPopupContainerCountryListViewListItemContentActiveCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The own-view filter rejects non-matching views before the five ancestor lookups run.
			if (view.Id != "Content" || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		/// <summary>
		/// Uses the same pressed colour as the language list's active rule.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the pressed country list-item rule.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:46", "Page:dark SelectCountryPopup .container #CountryListView .list-item #Content:active")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919;")]
	class PageDarkSelectCountryPopupContainerCountryListViewListItemContentActiveCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The same Id and active gate as the class-based variant.
			if (view.Id != "Content" || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
			if (view is null) return false;
			// The dark Page search begins above the popup, not at the popup.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Sets the text colour of the ShareWords share button in dark mode; color in the CssBody maps
	/// to Css.TextColor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", ".dark-mode ShareWords #ShareButton")]
	[Zebble.Services.CssBodyAttribute("color: #29304F;")]
	class DarkModeShareWordsShareButtonCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Only the ShareWords ancestor and a dark-mode view above it are required. The ShareButton
		/// Id is not tested on the view itself.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ShareWords>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = (Zebble.Color)"#29304F";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the share-button rule.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", "Page:dark ShareWords #ShareButton")]
	[Zebble.Services.CssBodyAttribute("color: #29304F;")]
	class PageDarkShareWordsShareButtonCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ShareWords>(view);
			if (view is null) return false;
			// The walk for a dark Page begins at the parent of the ShareWords view.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = (Zebble.Color)"#29304F";
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Puts a two-pixel border on the Placeholder inside the upload screen's content container in
	/// dark mode.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:50", ".dark-mode UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder")]
	[Zebble.Services.CssBodyAttribute("border: 2px #555C7A;")]
	class DarkModeUploadScreenshotBodyScrollerBodyContentContainerPlaceholderCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The chain is ContentContainer, then Body, then a direct check on Body's parent, then
		/// UploadScreenshot, then dark-mode.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			// The child combinator in "#BodyScroller > #Body" is enforced by looking only at
			// Body's immediate parent, not by searching upward. A Body nested deeper inside
			// BodyScroller fails here.
			view = view.parent;
			if (view is null) return false;
			// If the immediate parent's Id differs, the rule fails even when a BodyScroller exists
			// higher up.
			if (view.Id != "BodyScroller") return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			// The declaration 2px #555C7A becomes a Border of width 2 with that colour.
			view.Css.Border = new Zebble.Border(2f, (Zebble.Color)"#555C7A");
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Preview counterpart of the Placeholder rule. Its Matches body is the same, so the two rules
	/// differ only in the selector text they carry.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:50", ".dark-mode UploadScreenshot #BodyScroller > #Body #ContentContainer #Preview")]
	[Zebble.Services.CssBodyAttribute("border: 2px #555C7A;")]
	class DarkModeUploadScreenshotBodyScrollerBodyContentContainerPreviewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			// The same direct-parent check for the BodyScroller child combinator.
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Border = new Zebble.Border(2f, (Zebble.Color)"#555C7A");
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the Placeholder border rule.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:50", "Page:dark UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder")]
	[Zebble.Services.CssBodyAttribute("border: 2px #555C7A;")]
	class PageDarkUploadScreenshotBodyScrollerBodyContentContainerPlaceholderCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			// The BodyScroller must be Body's immediate parent here as well.
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
			if (view is null) return false;
			// After the UploadScreenshot view is found, the dark Page search starts one level
			// above it.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Border = new Zebble.Border(2f, (Zebble.Color)"#555C7A");
			return Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the Preview border rule, matching the same views as the Placeholder
	/// variant above.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:50", "Page:dark UploadScreenshot #BodyScroller > #Body #ContentContainer #Preview")]
	[Zebble.Services.CssBodyAttribute("border: 2px #555C7A;")]
	class PageDarkUploadScreenshotBodyScrollerBodyContentContainerPreviewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			// The direct-parent test is the only non-searching step in this chain.
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
			if (view is null) return false;
			// Reaching a null parent without finding a dark Page makes the rule not match.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				else view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			// The same border as the other upload-screen rules, so Placeholder and Preview look
			// alike in either dark mode.
			view.Css.Border = new Zebble.Border(2f, (Zebble.Color)"#555C7A");
			return Task.CompletedTask;
		}
	}
}
