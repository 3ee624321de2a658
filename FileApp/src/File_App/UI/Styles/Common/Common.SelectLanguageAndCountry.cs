/*
 * Styles the LoginOptions Apple button text in dark mode, the SelectLanguage page and the
 * SelectCountryPopup through a set of Zebble CssRule subclasses, each pairing a selector test with
 * a style setter. For every rule, Matches climbs the view's ancestors in the selector's
 * right-to-left order, and each lookup starts from the ancestor the previous one found. It returns
 * false at the first ancestor that is missing. Apply then writes the fixed values from the rule's
 * CssBody onto view.Css and returns an already completed task. The rules share no state; the two
 * :active rules also test the view's own Id and pseudo state before climbing.
 */
using File_App.UI.Styles.Common;
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Matches the Apple button text on LoginOptions only when a Page above LoginOptions is in the
    /// dark pseudo state. The lookup order is BtnApple, then Body, then the LoginOptions page, then
    /// the dark Page.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:19", "Page:dark LoginOptions #Body #BtnApple TextView")]
    [CssBody("color: #121212;")]
    class PageDarkLoginOptionsBodyBtnAppleTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each FindParent call starts from the previous result, so BtnApple must sit inside
            // Body and Body inside LoginOptions. A null at any step ends the match with false.
            view = Zebble.Services.CssEngine.FindParentById(view, "BtnApple");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
            if (view is null) return false;
            // The dark search starts at the parent of LoginOptions, so a dark state on
            // LoginOptions itself is not looked at.
            view = view.parent;
            // Climbs until it finds a Page whose PseudoCssState contains dark, or runs out of
            // parents. Example: TextView → BtnApple → Body → LoginOptions → Page with state dark
            // returns true. If no Page above LoginOptions carries dark, the loop reaches null and
            // returns false.
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true)) { break; }
                
                view = view.parent;
            }
            return true;
        }
        /// <summary>
        /// The body casts the view to TextView, so it throws InvalidCastException if a matched view
        /// is of another type. The color is the fixed hex from the CssBody.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            ((Zebble.TextView)view).Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Margin rule for titles on the SelectLanguage page. The SelectCountryPopup title rule further
    /// down uses the same body.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:19", "SelectLanguage .title")]
    [CssBody("margin: 20px 0;")]
    class SelectLanguageTitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Succeeds as soon as a SelectLanguage page is found above the view. A null result means
        /// the view is outside that page.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// Carries the CssBody shorthand margin: 20px 0 as the arguments null, 0, 20. The body
        /// states 20 above and below and 0 at the sides.
        /// </summary>
        public override Task Apply(Zebble.View view) { Zebble.StylesheetPropertyExtensions.Margin(view.Css, null, 0, 20); return Task.CompletedTask; }
    }

    /// <summary>
    /// Sizes the language list container: fixed height, relative width, white background.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "SelectLanguage .container")]
    [CssBody("background-color: white; width: 85%; padding: 10px; height: 350px;")]
    class SelectLanguageContainerCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// One ancestor test only: any view inside SelectLanguage passes.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            // Height is a fixed 350 while width follows the parent, so the container's height does
            // not change with screen size. The ScrollView inside it gets 280 of these 350 by its
            // own rule.
            view.Css.Height = 350;
            // A relative width: in a parent 400 units wide, 85% gives 340.
            view.Css.Width = 85.Percent();
            // A single Padding value sets all four sides to 10, as in the padding: 10px body.
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 10);
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles the search field inside the language container.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:21", "SelectLanguage .container #SearchBox")]
    [CssBody("padding: 10px; font-size: 12px; background-color: white; border: 1px solid #BAC3DA; margin-bottom: 10px;")]
    class SelectLanguageContainerSearchBoxCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Needs a .container ancestor that itself lies inside SelectLanguage. A SearchBox placed
        /// on the page but outside .container fails at the first step.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12;
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 10);
            // Only the bottom margin is set, so the field keeps 10 of space beneath it above the
            // list.
            view.Css.Margin.Bottom = 10;
            view.Css.BackgroundColor = Colors.White;
            // Border(1, color) builds a width-1 border in #BAC3DA for the border: 1px solid
            // shorthand.
            view.Css.Border = new Zebble.Border(1, "#BAC3DA");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the scrolling list area inside the language container a fixed height.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:21", "SelectLanguage .container ScrollView")]
    [CssBody("height: 280px;")]
    class SelectLanguageContainerScrollViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same chain as the search box rule: .container first, then SelectLanguage above it.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// The cast requires a ScrollView. The fixed 280 stays below the container's 350, leaving
        /// room for the search box above it.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            ((Zebble.ScrollView)view).Css.Height = 280;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Row layout for items of the language list.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "SelectLanguage .container #LanguageListView .list-item")]
    [CssBody("border: 0; vertical-align: middle; height: 40px; margin: 0; padding: 0;")]
    class SelectLanguageContainerLanguageListViewListItemCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The chain is LanguageListView, then .container above it, then SelectLanguage. Example: a
        /// row inside LanguageListView placed directly in SelectLanguage with no .container between
        /// them fails at the second step.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            // Each row is a fixed 40 high. With padding, margin and border all zeroed, nothing is
            // added around that height.
            view.Css.Height = 40;
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 0);
            Zebble.StylesheetPropertyExtensions.Margin(view.Css, 0);
            // The zero border mirrors border: 0 from the CssBody.
            view.Css.Border = 0;
            // The body's vertical-align: middle is carried as TextAlignment Middle.
            view.Css.TextAlignment = Zebble.Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White background for each row's Content view.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:22", "SelectLanguage .container #LanguageListView .list-item #Content")]
    [CssBody("background-color: white;")]
    class SelectLanguageContainerLanguageListViewListItemContentCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// A four-step chain: list-item, LanguageListView, container, SelectLanguage, each searched
        /// above the previous hit.
        /// </summary>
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
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pressed state of a row's Content view in the language list.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:22", "SelectLanguage .container #LanguageListView .list-item #Content:active")]
    [CssBody("background-color: #EFF2F8;")]
    class SelectLanguageContainerLanguageListViewListItemContentActiveCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Unlike the rules above, this one tests the view itself first: it must have Id
            // Content and an active pseudo state before any ancestor walk. Example: a Content view
            // with state active inside a language row matches; the same view when not active fails
            // here.
            if ((view.Id != @"Content") || !view.PseudoCssState.ContainsWholeWord(@"active", true)) return false;
            // The list-item search starts from the Content view, so Content must be nested inside
            // the row.
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "LanguageListView");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// #EFF2F8 replaces the white set by the plain Content rule while the state lasts.
        /// </summary>
        public override Task Apply(Zebble.View view) { view.Css.BackgroundColor = @"#EFF2F8"; return Task.CompletedTask; }
    }

    /// <summary>
    /// Icon styling for images inside a language row's Content. This is the deepest chain in the
    /// language rules: five ancestor lookups.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("", "SelectLanguage .container #LanguageListView .list-item #Content ImageView")]
    [CssBody("margin: 3px; vertical-align: middle; width: 25px; height: 25px; background-image: url(\"Images/Icons/black/language.png\"); opacity: 0.6;")]
    class SelectLanguageContainerLanguageListViewListItemContentImageViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The first lookup needs a Content ancestor, then the row, list, container and page in
            // that order.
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
            return true;
        }
        /// <summary>
        /// Every line casts to ImageView, so a view of another type in this position throws. Each
        /// language row gets the same fixed icon path at 0.6 opacity.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.Height = 25;
            ((Zebble.ImageView)view).Css.Width = 25;
            Zebble.StylesheetPropertyExtensions.Margin(((Zebble.ImageView)view).Css, 3);
            ((Zebble.ImageView)view).Css.TextAlignment = Zebble.Alignment.Middle;
            ((Zebble.ImageView)view).Css.Opacity = 0.6F;
            ((Zebble.ImageView)view).Css.BackgroundImagePath = @"Images/Icons/black/language.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Text styling for the .primary label in each language row.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "SelectLanguage .container #LanguageListView .list-item #Content .primary")]
    [CssBody("vertical-align: middle; text-align: left; font-size: 12px; padding: 7px; font-family: \"Poppins-Light.otf#Poppins\"; margin: 0;")]
    class SelectLanguageContainerLanguageListViewListItemContentPrimaryCssRule : Zebble.Services.CssRule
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
            return true;
        }
        /// <summary>
        /// The font name uses the file#family form, naming the file Poppins-Light.otf and the
        /// family Poppins.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12;
            view.Css.Font.Name = @"Poppins-Light.otf#Poppins";
            // Padding 7 on all sides with margin 0 keeps the label inside the 40-high row.
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 7);
            Zebble.StylesheetPropertyExtensions.Margin(view.Css, 0);
            view.Css.TextAlignment = Zebble.Alignment.Left;
            view.Css.TextAlignment = Zebble.Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Button sizing on the SelectLanguage page.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:27", "SelectLanguage PrimaryButton")]
    [CssBody("width: 85%; margin-top: 40px;")]
    class SelectLanguagePrimaryButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// The cast requires a PrimaryButton. The width matches the container's 85%, and a top
        /// margin of 40 separates the button from what sits above it.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            ((Zebble.PrimaryButton)view).Css.Width = 85.Percent();
            ((Zebble.PrimaryButton)view).Css.Margin.Top = 40;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The country popup rules follow the language rules but match under SelectCountryPopup and add
    /// rounded corners.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("", "SelectCountryPopup .title")]
    [CssBody("margin: 20px 0;")]
    class SelectCountryPopupTitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Any view inside SelectCountryPopup passes this single ancestor test.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// Same margin call as the language title rule: 20 above and below, 0 at the sides.
        /// </summary>
        public override Task Apply(Zebble.View view) { Zebble.StylesheetPropertyExtensions.Margin(view.Css, null, 0, 20); return Task.CompletedTask; }
    }

    /// <summary>
    /// The same size as the language container, plus an 8-unit corner radius.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "SelectCountryPopup .container")]
    [CssBody("background-color: white; border-radius: 8px; width: 85%; padding: 10px; height: 350px;")]
    class SelectCountryPopupContainerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            // Fixed 350 height with 85% width. In a parent 400 units wide, that gives a 340 × 350
            // box.
            view.Css.Height = 350;
            view.Css.Width = 85.Percent();
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 10);
            view.Css.BackgroundColor = Colors.White;
            view.Css.BorderRadius = 8;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Country search field: the language search field style plus rounded corners.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:28", "SelectCountryPopup .container #SearchBox")]
    [CssBody("padding: 10px; font-size: 12px; background-color: white; border: 1px solid #BAC3DA; border-radius: 6px; margin-bottom: 10px;")]
    class SelectCountryPopupContainerSearchBoxCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Requires .container inside SelectCountryPopup; a search box outside the container is not
        /// matched.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12;
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 10);
            view.Css.Margin.Bottom = 10;
            view.Css.BackgroundColor = Colors.White;
            view.Css.Border = new Zebble.Border(1, "#BAC3DA");
            // A radius of 6 matches the rounding used on the country rows' Content.
            view.Css.BorderRadius = 6;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Fixed-height scroll area inside the country container.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:28", "SelectCountryPopup .container ScrollView")]
    [CssBody("height: 280px;")]
    class SelectCountryPopupContainerScrollViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// The cast requires a ScrollView; 280 of the container's 350 goes to the list.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            ((Zebble.ScrollView)view).Css.Height = 280;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Row layout for items of the country list, identical in values to the language rows.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:28", "SelectCountryPopup .container #CountryListView .list-item")]
    [CssBody("border: 0; vertical-align: middle; height: 40px; margin: 0; padding: 0;")]
    class SelectCountryPopupContainerCountryListViewListItemCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The chain is CountryListView, then .container, then SelectCountryPopup. A row from
        /// LanguageListView never matches here because the Id differs.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// A fixed 40 row height with all spacing and border removed.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 40;
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 0);
            Zebble.StylesheetPropertyExtensions.Margin(view.Css, 0);
            view.Css.Border = 0;
            view.Css.TextAlignment = Zebble.Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White, rounded background for each country row's Content.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:28", "SelectCountryPopup .container #CountryListView .list-item #Content")]
    [CssBody("border-radius: 6px; background-color: white;")]
    class SelectCountryPopupContainerCountryListViewListItemContentCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The list-item search must succeed before the list, container and popup are looked for
        /// above it.
        /// </summary>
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
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.BorderRadius = 6;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pressed state of a country row's Content view.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:28", "SelectCountryPopup .container #CountryListView .list-item #Content:active")]
    [CssBody("background-color: #EFF2F8;")]
    class SelectCountryPopupContainerCountryListViewListItemContentActiveCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The view's own Id and active state are tested first, so inactive or differently
            // named views fail without any ancestor walk.
            if ((view.Id != @"Content") || !view.PseudoCssState.ContainsWholeWord(@"active", true)) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// The same pressed color as the language rows. It replaces the white of the plain Content
        /// rule while the view is active.
        /// </summary>
        public override Task Apply(Zebble.View view) { view.Css.BackgroundColor = @"#EFF2F8"; return Task.CompletedTask; }
    }

    /// <summary>
    /// Size and alignment for images in country rows.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("", "SelectCountryPopup .container #CountryListView .list-item #Content ImageView")]
    [CssBody("margin: 3px; vertical-align: middle; width: 25px; height: 25px;")]
    class SelectCountryPopupContainerCountryListViewListItemContentImageViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Five lookups: Content, list-item, CountryListView, container, then
            // SelectCountryPopup.
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "list-item");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "CountryListView");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "container");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelectCountryPopup>(view);
            if (view is null) return false;
            return true;
        }
        /// <summary>
        /// Unlike the language icon rule, this sets no background image or opacity, only size,
        /// margin and alignment. Each line casts to ImageView, so another view type here throws.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.Height = 25;
            ((Zebble.ImageView)view).Css.Width = 25;
            Zebble.StylesheetPropertyExtensions.Margin(((Zebble.ImageView)view).Css, 3);
            ((Zebble.ImageView)view).Css.TextAlignment = Zebble.Alignment.Middle;
            return Task.CompletedTask;
        }
    }
}
