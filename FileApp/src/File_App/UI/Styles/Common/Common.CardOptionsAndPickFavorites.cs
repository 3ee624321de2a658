/*
 * Turns stylesheet selectors into code. In each rule class, Matches decides whether a candidate
 * view sits under the required ancestors, and Apply writes the declared properties onto that
 * view's Css object (or, for placeholder color, onto the input itself). Matches climbs the parent
 * chain one selector part at a time, innermost first, and returns false as soon as a required
 * ancestor is missing, so each later search starts from the ancestor just found. Apply does its
 * work synchronously and hands back a completed task. Several Apply methods cast the incoming
 * view, so they rely on only views of that type being passed in. Dark styling appears twice per
 * selector: once under a dark-mode class ancestor and once under a Page in the dark pseudo state.
 */
using System.Threading.Tasks;
using Olive;
using UI.Pages;
using Zebble; using Zebble.Device; using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /* Basics.scss:88 */
    /// <summary>
    /// .dark-mode #TranslationsAvailable TextView:active
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:88", ".dark-mode #TranslationsAvailable TextView:active")]
    [CssBody(@"background-color: #AE24F6;")]
    internal class DarkModeTranslationsAvailableTextViewActiveCssRule : CssRule
    {
        /// <summary>
        /// Reads the selector right to left. The candidate must itself be a TextView whose pseudo
        /// state contains active, then have a TranslationsAvailable ancestor, and above that an
        /// ancestor carrying the dark-mode class.
        /// </summary>
        public override bool Matches(View view)
        {
            // The type and state test comes first, so other views are rejected before any parent
            // walk.
            if (!(view is TextView) || !view.PseudoCssState.ContainsWholeWord("active")) return false;
            // Searches upward from the TextView for the TranslationsAvailable id; no match ends
            // the test with false.
            view = CssEngine.FindParentById(view, "TranslationsAvailable");
            if (view == null) return false;
            // The class search starts from the TranslationsAvailable container, not from the
            // TextView, so the dark-mode ancestor has to be above that container.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Matches only accepts TextView instances, so this cast holds for any view that passed
            // it.
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = (Color)"#AE24F6";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Page:dark #TranslationsAvailable TextView:active
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:88", "Page:dark #TranslationsAvailable TextView:active")]
    [CssBody(@"background-color: #AE24F6;")]
    internal class PageDarkTranslationsAvailableTextViewActiveCssRule : CssRule
    {
        /// <summary>
        /// Same test as the dark-mode class rule, but the dark condition here is a Page ancestor
        /// whose pseudo state contains dark rather than a CSS class.
        /// </summary>
        public override bool Matches(View view)
        {
            if (!(view is TextView) || !view.PseudoCssState.ContainsWholeWord("active")) return false;
            // Only an active TextView under a TranslationsAvailable ancestor gets this far.
            view = CssEngine.FindParentById(view, "TranslationsAvailable");
            if (view == null) return false;
            // Stepping to the parent first makes the search begin above the TranslationsAvailable
            // container, so that container itself is never tested as the dark Page.
            view = view.parent;
            // Walks up until a Page in the dark state is found or the top is passed. Example: a
            // TextView inside #TranslationsAvailable inside a ScrollView inside a dark Page. The
            // loop checks the ScrollView, moves on, stops at the Page and returns true; if that
            // Page is not dark, the walk continues past it and can end with null, returning false.
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            return view != null!;
        }
    
        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = (Color)"#AE24F6";
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:88 */
    /// <summary>
    /// #ContinueWrapper, Definition
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(DevicePlatform.IOS, "App.UI/Styles/Templates/Basics.scss:88", "Definition #ContinueWrapper")]
    [CssBody(@"padding-bottom: calc(""Zebble.Device.Screen.SafeAreaInsets.Bottom / 1.5"");")]
    internal class DefinitionContinueWrapperCssRule : CssRule
    {
        /// <summary>
        /// Only checks for a Definition ancestor; the ContinueWrapper id named in the selector is
        /// not tested in this method. The selector attribute limits the rule to iOS.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View view)
        {
            // Bottom padding follows the device's bottom safe-area inset, read through a lambda:
            // an inset of 30 gives 20 of padding.
            view.Css.Padding.Bottom = new Length.BindingLengthRequest(() => Screen.SafeAreaInsets.Bottom / 1.5);
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:88 */
    /// <summary>
    /// CardOptions, 
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:88", "CardOptions")]
    [CssBody(@"width: calc(""View.Root.Width, rw => rw.LimitMax(800) * 0.9f""); margin-top: calc(""View.Root.Height, view.Height, (ph, h) => (ph - h) / 2""); margin-left: calc(""View.Root.Width, view.Width, (rw, w) => (rw - w) / 2""); border-radius: 15px; background: #191919; padding-bottom: 10px; background: white;")]
    internal class CardOptionsCssRule : CssRule
    {
        /// <summary>
        /// Accepts every view it is asked about, because the selector has no ancestor part to
        /// check.
        /// </summary>
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            // Apply depends on receiving a CardOptions; the cast fails for any other view type.
            var view = (global::UI.Pages.CardOptions)untypedView;
            // Width is 90% of the root width after capping it at 800: a 400-wide root gives 360,
            // and a 1000-wide root gives 800 * 0.9 = 720.
            view.Css.Width = new Length.BindingLengthRequest(View.Root.Width, rw => rw.LimitMax(800) * 0.9f);
            view.Css.Padding.Bottom = 10;
            // Half the leftover root height goes above the card, centering it vertically: root
            // height 800 and card height 300 give a top margin of 250.
            view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, (ph, h) => (ph - h) / 2);
            // The same centering applied horizontally: root width 400 and card width 360 leave 20
            // on the left.
            view.Css.Margin.Left = new Length.BindingLengthRequest(View.Root.Width, view.Width, (rw, w) => (rw - w) / 2);
            view.Css.BorderRadius = 15;
            // The body declares background twice and both are written in order, so the later white
            // assignment is the value that remains.
            view.Css.BackgroundColor = (Color)"#191919";
            view.Css.BackgroundColor = Colors.White;

            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:88 */
    /// <summary>
    /// #Caption, CardOptions
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:88", "CardOptions #Caption")]
    [CssBody(@"font-size: 17px; padding: 10px; text-align: center; vertical-align: middle;")]
    internal class CardOptionsCaptionCssRule : CssRule
    {
        /// <summary>
        /// Accepts any view with a CardOptions ancestor; the Caption id itself is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.CardOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 17;
            // The single padding declaration sets all four sides to 10.
            view.Css.Padding(10);
            // text-align: center and vertical-align: middle both map to TextAlignment Middle,
            // hence the two identical assignments.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:90 */
    /// <summary>
    /// #btnClose, CardOptions
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:90", "CardOptions #btnClose")]
    [CssBody(@"position: absolute; width: 25px; top: 10px; left: calc(""view.Width, view.Parent.Width, (w, pw) => pw - (w + 10)"");")]
    internal class CardOptionsBtnCloseCssRule : CssRule
    {
        /// <summary>
        /// Same ancestor-only test as the other CardOptions rules; the btnClose id is not checked
        /// in this method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.CardOptions>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View view)
        {
            view.Css.Width = 25;
            // Maps position: absolute; the X and Y set next then give the button's offset inside
            // its parent.
            view.Css.Absolute = true;
            view.Css.Y = 10;
            // X keeps the button 10 from the parent's right edge: a parent 360 wide and a 25-wide
            // button give 360 - (25 + 10) = 325, mirroring the 10 offset from the top.
            view.Css.X = new Length.BindingLengthRequest(view.Width, view.Parent.Width, (w, pw) => pw - (w + 10));
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:90 */
    /// <summary>
    /// #OptionsStack, CardOptions
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:90", "CardOptions #OptionsStack")]
    [CssBody(@"padding: 10px 20px;")]
    internal class CardOptionsOptionsStackCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.CardOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The two-value shorthand 10px 20px gives 10 on top and bottom and 20 on left and
            // right.
            view.Css.Padding(vertical: 10, horizontal: 20);
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:90 */
    /// <summary>
    /// .OptionButton, CardOptions
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:90", "CardOptions .OptionButton")]
    [CssBody(@"background: white; vertical-align: middle; margin-left: 20px; margin-right: 20px; margin-bottom: 15px; height: 45px; border-radius: 8px; color: black;")]
    internal class CardOptionsOptionButtonCssRule : CssRule
    {
        /// <summary>
        /// Ancestor-only test; the OptionButton class on the candidate is not checked in this
        /// method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.CardOptions>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View view)
        {
            view.Css.Height = 45;
            view.Css.Margin.Left = 20;
            view.Css.Margin.Right = 20;
            view.Css.Margin.Bottom = 15;
            view.Css.BackgroundColor = Colors.White;
            // vertical-align: middle is expressed through TextAlignment.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.BorderRadius = 8;
            view.Css.TextColor = Colors.Black;

            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:90 */
    /// <summary>
    /// #Body, PickFavoritesPage
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:90", "PickFavoritesPage #Body")]
    [CssBody(@"height: calc(""Container"");")]
    internal class PickFavoritesPageBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.PickFavoritesPage>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The calc("Container") height becomes the Container auto strategy rather than a fixed
            // length.
            view.Css.Height = Length.AutoStrategy.Container;
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:92 */
    /// <summary>
    /// PickFavorites, #Body, PickFavoritesPage
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:92", "PickFavoritesPage #Body PickFavorites")]
    [CssBody(@"height: 100%; margin: 0; padding: 0;")]
    internal class PickFavoritesPageBodyPickFavoritesCssRule : CssRule
    {
        /// <summary>
        /// Finds the Body ancestor first and then looks for a PickFavoritesPage above it, so the
        /// page must enclose Body, as the selector's order requires.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PickFavoritesPage>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View untypedView)
        {
            // Matches does not test the type, so this cast requires that only PickFavorites views
            // reach Apply.
            var view = (global::UI.Modules.PickFavorites)untypedView;
            // Full height of the parent, with padding and margin zeroed so the module fills Body's
            // height.
            view.Css.Height = 100.Percent();
            view.Css.Padding(0);
            view.Css.Margin(0);
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:93 */
    /// <summary>
    /// #KnowledgeHelper, PickFavorites, #Body, PickFavoritesPage
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:93", "PickFavoritesPage #Body PickFavorites #KnowledgeHelper")]
    [CssBody(@"margin-left: 16px; margin-right: 16px;")]
    internal class PickFavoritesPageBodyPickFavoritesKnowledgeHelperCssRule : CssRule
    {
        /// <summary>
        /// Three nested searches, innermost first: a PickFavorites ancestor, a Body above it, and a
        /// PickFavoritesPage above that. Any missing step returns false.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PickFavoritesPage>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Only horizontal margins are set here, so the 5 bottom margin from the shallower
            // KnowledgeHelper rule sets a different property.
            view.Css.Margin.Left = 16;
            view.Css.Margin.Right = 16;
            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:94 */
    /// <summary>
    /// #ContentBody, PickFavorites, #Body, PickFavoritesPage
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:94", "PickFavoritesPage #Body PickFavorites #ContentBody")]
    [CssBody(@"padding: 0 9px 0 9px;")]
    internal class PickFavoritesPageBodyPickFavoritesContentBodyCssRule : CssRule
    {
        /// <summary>
        /// Same three-step ancestor chain as the KnowledgeHelper rule under the page.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PickFavoritesPage>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View view)
        {
            // From padding: 0 9px 0 9px, this gives zero vertical padding and 9 on each side.
            view.Css.Padding(top: 0, right: 9, bottom: 0, left: 9);
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:97 */
    /// <summary>
    /// #SearchInput, PickFavorites
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:97", "PickFavorites #SearchInput")]
    [CssBody(@"margin-bottom: 10px; width: 100%; background: #FFFFFF; border: 0px solid #D3D6E1; border-radius: 0;")]
    internal class PickFavoritesSearchInputCssRule : CssRule
    {
        /// <summary>
        /// Ancestor-only test for PickFavorites; the SearchInput id is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 100.Percent();
            view.Css.Margin.Bottom = 10;
            view.Css.BackgroundColor = (Color)"#FFFFFF";
            // border: 0px solid becomes a zero-width Border that still carries the listed color.
            view.Css.Border = new Border(0, (Color)"#D3D6E1");
            view.Css.BorderRadius = 0;
            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:97 */
    /// <summary>
    /// #TitleTextView, PickFavorites
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:97", "PickFavorites #TitleTextView")]
    [CssBody(@"color: #755985; margin-bottom: 11px; margin-top: 11px; margin-left: 5px;")]
    internal class PickFavoritesTitleTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View view)
        {
            // These are the light-mode values; the dark rules below write #A0A0A0 to the same text
            // color property.
            view.Css.Margin.Bottom = 11;
            view.Css.Margin.Top = 11;
            view.Css.Margin.Left = 5;
            view.Css.TextColor = (Color)"#755985";
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:97 */
    /// <summary>
    /// #KnowledgeHelper, PickFavorites
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:97", "PickFavorites #KnowledgeHelper")]
    [CssBody(@"margin-bottom: 5px;")]
    internal class PickFavoritesKnowledgeHelperCssRule : CssRule
    {
        /// <summary>
        /// Sets only the bottom margin, leaving left and right margins to the deeper page-specific
        /// rule.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 5;
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:97 */
    /// <summary>
    /// #List, PickFavorites
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:97", "PickFavorites #List")]
    [CssBody(@"margin: 0 5px;")]
    internal class PickFavoritesListCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View view)
        {
            // margin: 0 5px gives 5 on left and right only.
            view.Css.Margin(vertical: 0, horizontal: 5);
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:97 */
    /// <summary>
    /// SubjectLikeCard, #List, PickFavorites
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:97", "PickFavorites #List SubjectLikeCard")]
    [CssBody(@"margin: 4px;")]
    internal class PickFavoritesListSubjectLikeCardCssRule : CssRule
    {
        /// <summary>
        /// Requires a List ancestor with a PickFavorites above it. The SubjectLikeCard type is not
        /// tested here, yet Apply casts to it.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "List");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Modules.SubjectLikeCard)untypedView;
            // Uniform margin of 4 on every side.
            view.Css.Margin(4);
            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:99 */
    /// <summary>
    /// #TitleTextView, PickFavorites, .dark-mode
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:99", ".dark-mode PickFavorites #TitleTextView")]
    [CssBody(@"color: #A0A0A0;")]
    internal class DarkModePickFavoritesTitleTextViewCssRule : CssRule
    {
        /// <summary>
        /// Needs a PickFavorites ancestor and, above that, an ancestor with the dark-mode class.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = (Color)"#A0A0A0";
            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:99 */
    /// <summary>
    /// #TitleTextView, PickFavorites, Page:dark
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:99", "Page:dark PickFavorites #TitleTextView")]
    [CssBody(@"color: #A0A0A0;")]
    internal class PageDarkPickFavoritesTitleTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // After finding PickFavorites, the loop starts at its parent, so the dark Page must be
            // above the module.
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            return view != null!;
        }

        public override Task Apply(View view)
        {
            // Writes the same color as the dark-mode class rule, so either dark condition gives
            // the same title color.
            view.Css.TextColor = (Color)"#A0A0A0";
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:99 */
    /// <summary>
    /// TextInput#SearchInput, PickFavorites, .dark-mode
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:99", ".dark-mode PickFavorites TextInput#SearchInput")]
    [CssBody(@"background: #333333; PlaceholderColor: #737373;")]
    internal class DarkModePickFavoritesTextInputSearchInputCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the ancestor-only rules, this one checks the candidate itself: it must be a
            // TextInput whose Id is exactly SearchInput.
            if (!(view is TextInput) || view.Id != "SearchInput") return false;
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View untypedView)
        {
            // The cast is needed because PlaceholderColor is a member of TextInput, not a Css
            // property.
            var view = (TextInput)untypedView;
            view.Css.BackgroundColor = (Color)"#333333";
            view.PlaceholderColor = (Color)"#737373";
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:99 */
    /// <summary>
    /// TextInput#SearchInput, PickFavorites, Page:dark
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:99", "Page:dark PickFavorites TextInput#SearchInput")]
    [CssBody(@"background: #333333; PlaceholderColor: #737373;")]
    internal class PageDarkPickFavoritesTextInputSearchInputCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same self check as the dark-mode class variant, followed by the Page:dark walk from
            // above the PickFavorites module.
            if (!(view is TextInput) || view.Id != "SearchInput") return false;
            view = CssEngine.FindParentByType<global::UI.Modules.PickFavorites>(view);
            if (view == null) return false;
            // Starting at the parent keeps the PickFavorites module itself out of the dark Page
            // test.
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            return view != null!;
        }
    
        public override Task Apply(View untypedView)
        {
            var view = (TextInput)untypedView;
            // Same values as the dark-mode class variant, so both dark conditions style the search
            // field alike.
            view.Css.BackgroundColor = (Color)"#333333";
            view.PlaceholderColor = (Color)"#737373";
            return Task.CompletedTask;
        }
    }
    
    /* Basics.scss:97 */
    /// <summary>
    /// WordListCard
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:97", "WordListCard")]
    [CssBody(@"background: #fff; padding: 8px 0 8px 0; border: 0; border-radius: 2px;")]
    internal class WordListCardCssRule : CssRule
    {
        /// <summary>
        /// Accepts any view; the cast in Apply then expects a WordListCard.
        /// </summary>
        public override bool Matches(View view) => true;
    
        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Modules.WordListCard)untypedView;
            // From padding: 8px 0 8px 0, this gives 8 on top and bottom and none on the sides.
            view.Css.Padding(top: 8, right: 0, bottom: 8, left: 0);
            view.Css.BackgroundColor = (Color)"#fff";
            // border: 0 is written as a number converted to the Border type.
            view.Css.Border = 0;
            view.Css.BorderRadius = 2;
            return Task.CompletedTask;
        }
    }

    /* Basics.scss:101 */
    /// <summary>
    /// ImageView, WordListCard
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:101", "WordListCard ImageView")]
    [CssBody(@"border-radius: 3px; text-align: center; width: 30px; height: 40px;")]
    internal class WordListCardImageViewCssRule : CssRule
    {
        /// <summary>
        /// Ancestor-only test for WordListCard; the ImageView type is left to the cast in Apply.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.WordListCard>(view);
            if (view == null) return false;

            return true;
        }
    
        public override Task Apply(View untypedView)
        {
            // Matches does not check the type, so this cast requires an ImageView.
            var view = (ImageView)untypedView;
            view.Css.Height = 40;
            view.Css.Width = 30;
            view.Css.BorderRadius = 3;
            // text-align: center maps to TextAlignment Middle.
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
}
