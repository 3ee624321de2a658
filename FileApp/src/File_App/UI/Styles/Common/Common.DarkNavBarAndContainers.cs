/*
 * Dark-theme style rules for the Zebble UI. Each class pairs a Matches test over a view's
 * ancestors with an Apply step that sets one background colour, text colour or background image on
 * that view. Many selectors come in two forms: one keyed on an ancestor with the dark-mode CSS
 * class, and one keyed on an enclosing Page whose pseudo state contains the word dark. Either
 * switch therefore gives the same look. The Page forms all go through
 * DarkPageCheck.HasDarkPageAbove, and the class forms use CssEngine's parent lookups. Every Apply
 * only writes to view.Css and returns a completed task.
 */
using System.Threading.Tasks;

using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Shared ancestor test used by every Page:dark rule here, because that selector depends on a
    /// page's pseudo state rather than on a CSS class that CssEngine can look up.
    /// </summary>
    static class DarkPageCheck
    {
        /// <summary>
        /// Returns true when some ancestor of view is a Page whose PseudoCssState contains dark as
        /// a whole word. The view itself is never tested, because the walk begins at view.parent.
        /// </summary>
        public static bool HasDarkPageAbove(View view)
        {
            // Climbs parent links toward the root and stops at the first dark Page, so with nested
            // pages one dark Page anywhere above is enough. Example: for an image inside a
            // NavigationBar inside a Page in state dark, the second step reaches the Page and
            // returns true.
            for (var parent = view.parent; parent != null; parent = parent.parent)
                if (parent is Page && parent.PseudoCssState.ContainsWholeWord("dark", true)) return true;

            // Reached only when the root has been passed without finding a dark Page, which
            // includes a view that has no parent at all.
            return false;
        }
    }

    /// <summary>
    /// Swaps the bell icon for its white version on notification-icon images in the navigation bar
    /// of a NavBarPage that sits below a dark-mode ancestor.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", ".dark-mode NavBarPage NavigationBar ImageView.notification-icon")]
    [CssBody("background-image: url(\"Images/Icons/white/bell.png\");")]
    class DarkModeNavBarPageNavigationBarImageViewNotificationIconCssRule : CssRule
    {
        /// <summary>
        /// The cheap type and class checks come first, so most views fail before any tree walk.
        /// Each lookup then starts from the view found by the previous one, so the ancestors must
        /// nest in selector order: a NavigationBar above the image, a NavBarPage above that bar,
        /// and dark-mode above that page.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "notification-icon") &&
            CssEngine.FindParentByType<NavigationBar>(view) is View navigationBar0 &&
            CssEngine.FindParentByType<NavBarPage>(navigationBar0) is View navBarPage1 &&
            CssEngine.FindParentByCssClass(navBarPage1, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast needs an ImageView, which Matches has already tested for.
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "Images/Icons/white/bell.png";
            // The style change is synchronous, so no work is awaited and an already completed task
            // is returned.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the same icon swap as the rule above, but the dark test is a Page in dark state found
    /// above the NavBarPage.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", "Page:dark NavBarPage NavigationBar ImageView.notification-icon")]
    [CssBody("background-image: url(\"Images/Icons/white/bell.png\");")]
    class PageDarkNavBarPageNavigationBarImageViewNotificationIconCssRule : CssRule
    {
        /// <summary>
        /// The chain is the same as in the dark-mode form up to the NavBarPage. Only the last step
        /// differs: HasDarkPageAbove starts from that page's parent, so a dark state on the
        /// NavBarPage view itself is not examined.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "notification-icon") &&
            CssEngine.FindParentByType<NavigationBar>(view) is View navigationBar0 &&
            CssEngine.FindParentByType<NavBarPage>(navigationBar0) is View navBarPage1 &&
            DarkPageCheck.HasDarkPageAbove(navBarPage1);

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "Images/Icons/white/bell.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the white knowledge-map image for the FullMapButton under the Right element of a
    /// navigation bar in a NavBarPage below dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:55", ".dark-mode NavBarPage NavigationBar #Right #FullMapButton")]
    [CssBody("background-image: url(\"Images/Icons/white/knowledgemap.png\");")]
    class DarkModeNavBarPageNavigationBarRightFullMapButtonCssRule : CssRule
    {
        /// <summary>
        /// Only ancestors are examined here: first an element with id Right, then a NavigationBar
        /// above it, a NavBarPage above that, and finally dark-mode above the page. If any step
        /// finds nothing, the whole test is false.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentById(view, "Right") is View right0 &&
            CssEngine.FindParentByType<NavigationBar>(right0) is View navigationBar1 &&
            CssEngine.FindParentByType<NavBarPage>(navigationBar1) is View navBarPage2 &&
            CssEngine.FindParentByCssClass(navBarPage2, "dark-mode") is View view0;

        /// <summary>
        /// No cast is needed because the image path is set through the base View's Css.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/knowledgemap.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark form of the FullMapButton rule, ending with a search for a dark Page above the
    /// NavBarPage.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:55", "Page:dark NavBarPage NavigationBar #Right #FullMapButton")]
    [CssBody("background-image: url(\"Images/Icons/white/knowledgemap.png\");")]
    class PageDarkNavBarPageNavigationBarRightFullMapButtonCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentById(view, "Right") is View right0 &&
            CssEngine.FindParentByType<NavigationBar>(right0) is View navigationBar1 &&
            CssEngine.FindParentByType<NavBarPage>(navigationBar1) is View navBarPage2 &&
            DarkPageCheck.HasDarkPageAbove(navBarPage2);

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/knowledgemap.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Paints SafeArea with #121212, the darker of the two shades in this file. SafeArea,
    /// NavigationBar, BodyScroller and SearchModule use #121212, while boxes and containers further
    /// down use #232323.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", ".dark-mode SafeArea")]
    [CssBody("background: #121212;")]
    class DarkModeSafeAreaCssRule : CssRule
    {
        /// <summary>
        /// Matches tests only for a dark-mode ancestor. Apply casts to SafeArea, so it must receive
        /// a SafeArea or the cast throws InvalidCastException.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (SafeArea)untypedView;
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives navigation bars the same #121212 background as SafeArea.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", ".dark-mode NavigationBar")]
    [CssBody("background: #121212;")]
    class DarkModeNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            // Any view passed here that is not a NavigationBar makes the cast throw
            // InvalidCastException.
            var view = (NavigationBar)untypedView;
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Darkens the element with id BodyScroller inside a NavBarPage that sits below dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", ".dark-mode NavBarPage #BodyScroller")]
    [CssBody("background: #121212;")]
    class DarkModeNavBarPageBodyScrollerCssRule : CssRule
    {
        /// <summary>
        /// Two steps: find the nearest NavBarPage above the view, then search for dark-mode
        /// starting from that page. A dark-mode class on an element between the view and the
        /// NavBarPage does not count.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByType<NavBarPage>(view) is View navBarPage0 &&
            CssEngine.FindParentByCssClass(navBarPage0, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            // No cast: the colour is set on whatever view the rule is applied to.
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Darkens SearchModule with #121212 whenever any dark-mode ancestor exists, with no page type
    /// required in between.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", ".dark-mode #SearchModule")]
    [CssBody("background: #121212;")]
    class DarkModeSearchModuleCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Page:dark SafeArea")]
    [CssBody("background: #121212;")]
    class PageDarkSafeAreaCssRule : CssRule
    {
        /// <summary>
        /// This selector has no middle parts, so the whole test is one HasDarkPageAbove walk
        /// starting at the view's parent.
        /// </summary>
        public override bool Matches(View view) =>
            DarkPageCheck.HasDarkPageAbove(view);

        public override Task Apply(Zebble.View untypedView)
        {
            // This cast also requires a SafeArea and throws for any other type.
            var view = (SafeArea)untypedView;
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Page:dark NavigationBar")]
    [CssBody("background: #121212;")]
    class PageDarkNavigationBarCssRule : CssRule
    {
        /// <summary>
        /// Any dark Page above the view is enough; unlike the icon rules, no NavBarPage is
        /// required.
        /// </summary>
        public override bool Matches(View view) =>
            DarkPageCheck.HasDarkPageAbove(view);

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (NavigationBar)untypedView;
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Page:dark NavBarPage #BodyScroller")]
    [CssBody("background: #121212;")]
    class PageDarkNavBarPageBodyScrollerCssRule : CssRule
    {
        /// <summary>
        /// Finds the nearest NavBarPage first, then looks only for a dark Page above it.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByType<NavBarPage>(view) is View navBarPage0 &&
            DarkPageCheck.HasDarkPageAbove(navBarPage0);

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Page:dark #SearchModule")]
    [CssBody("background: #121212;")]
    class PageDarkSearchModuleCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the SearchModule rule, with the same #121212 colour as the dark-mode
        /// form.
        /// </summary>
        public override bool Matches(View view) =>
            DarkPageCheck.HasDarkPageAbove(view);

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Turns a navigation bar's Title text white when the bar is under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", ".dark-mode NavigationBar > #Title")]
    [CssBody("color: white;")]
    class DarkModeNavigationBarTitleCssRule : CssRule
    {
        /// <summary>
        /// The test view.parent is NavigationBar encodes the &gt; combinator: the title must be a
        /// direct child of the bar, not a deeper descendant. A view with no parent fails here
        /// before any lookup runs. The dark-mode search then starts from the bar, not from the
        /// title.
        /// </summary>
        public override bool Matches(View view) =>
            view.parent is NavigationBar && CssEngine.FindParentByCssClass(view.parent, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            // Zebble.Colors.White gives the white named in the rule's CSS body.
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", "Page:dark NavigationBar > #Title")]
    [CssBody("color: white;")]
    class PageDarkNavigationBarTitleCssRule : CssRule
    {
        /// <summary>
        /// Uses the same direct-child test as above. HasDarkPageAbove then starts from the bar's
        /// parent, so a dark Page anywhere above the bar qualifies.
        /// </summary>
        public override bool Matches(View view) =>
            view.parent is NavigationBar && DarkPageCheck.HasDarkPageAbove(view.parent);

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Uses the white right-chevron image for next-arrow images under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:59", ".dark-mode ImageView.next-arrow")]
    [CssBody("background-image: url(images/icons/white/chevron-right.png);")]
    class DarkModeImageViewNextArrowCssRule : CssRule
    {
        /// <summary>
        /// Both the type and the class must match, so a next-arrow class on a view that is not an
        /// ImageView is ignored.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "next-arrow") &&
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "images/icons/white/chevron-right.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark form of the next-arrow rule with the same white chevron.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:59", "Page:dark ImageView.next-arrow")]
    [CssBody("background-image: url(images/icons/white/chevron-right.png);")]
    class PageDarkImageViewNextArrowCssRule : CssRule
    {
        /// <summary>
        /// HasDarkPageAbove starts at the image's parent, so the arrow can sit at any depth under
        /// the dark Page.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "next-arrow") &&
            DarkPageCheck.HasDarkPageAbove(view);

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "images/icons/white/chevron-right.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Uses the white down-chevron image for down-arrow images under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:60", ".dark-mode ImageView.down-arrow")]
    [CssBody("background-image: url(images/icons/white/chevron-down.png);")]
    class DarkModeImageViewDownArrowCssRule : CssRule
    {
        /// <summary>
        /// Same pattern as the next-arrow rule: type, then class, then the dark-mode ancestor.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "down-arrow") &&
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "images/icons/white/chevron-down.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:60", "Page:dark ImageView.down-arrow")]
    [CssBody("background-image: url(images/icons/white/chevron-down.png);")]
    class PageDarkImageViewDownArrowCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the down-arrow test. The ImageView check guards the cast made in
        /// Apply.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "down-arrow") &&
            DarkPageCheck.HasDarkPageAbove(view);

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "images/icons/white/chevron-down.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Uses the white up-chevron image for up-arrow images under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", ".dark-mode ImageView.up-arrow")]
    [CssBody("background-image: url(images/icons/white/chevron-up.png);")]
    class DarkModeImageViewUpArrowCssRule : CssRule
    {
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "up-arrow") &&
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "images/icons/white/chevron-up.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", "Page:dark ImageView.up-arrow")]
    [CssBody("background-image: url(images/icons/white/chevron-up.png);")]
    class PageDarkImageViewUpArrowCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the up-arrow test, with the same order of checks as the other arrow
        /// rules.
        /// </summary>
        public override bool Matches(View view) =>
            view is ImageView && HasClass(view, "up-arrow") &&
            DarkPageCheck.HasDarkPageAbove(view);

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = "images/icons/white/chevron-up.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Uses the lighter #232323 shade for views inside a WordListSummary that sits under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode WordListSummary .container")]
    [CssBody("background-color: #232323;")]
    class DarkModeWordListSummaryContainerCssRule : CssRule
    {
        /// <summary>
        /// The global:: prefix makes this resolve to the top-level UI.Pages.WordListSummary instead
        /// of a name under this File_App.UI namespace. The dark-mode search then starts from that
        /// summary.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view) is View wordListSummary0 &&
            CssEngine.FindParentByCssClass(wordListSummary0, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode .round-box")]
    [CssBody("background-color: #232323;")]
    class DarkModeRoundBoxCssRule : CssRule
    {
        /// <summary>
        /// Only the dark-mode ancestor is tested; the container rules that follow use the same
        /// single lookup.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives white-container elements the same #232323 shade under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode .white-container")]
    [CssBody("background-color: #232323;")]
    class DarkModeWhiteContainerCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode Container")]
    [CssBody("background-color: #232323;")]
    class DarkModeContainerCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires a Container and throws for any other view type.
            var view = (Container)untypedView;
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode .standard-list ListView")]
    [CssBody("background-color: #232323;")]
    class DarkModeStandardListListViewCssRule : CssRule
    {
        /// <summary>
        /// standard-list must be found above the view first, and dark-mode above that element. A
        /// dark-mode class placed inside the standard-list element does not satisfy the rule.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "standard-list") is View standardList0 &&
            CssEngine.FindParentByCssClass(standardList0, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (ListView)untypedView;
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode ContentFrame")]
    [CssBody("background-color: #232323;")]
    class DarkModeContentFrameCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires a ContentFrame and throws for any other view type.
            var view = (ContentFrame)untypedView;
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode CardOptions")]
    [CssBody("background-color: #232323;")]
    class DarkModeCardOptionsCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View untypedView)
        {
            // The global:: prefix binds the cast to UI.Pages.CardOptions and not to a type under
            // this namespace.
            var view = (global::UI.Pages.CardOptions)untypedView;
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// pro-box elements get the #232323 shade under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode .pro-box")]
    [CssBody("background-color: #232323;")]
    class DarkModeProBoxCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// CategorySlide elements get the #232323 shade under dark-mode.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", ".dark-mode .CategorySlide")]
    [CssBody("background-color: #232323;")]
    class DarkModeCategorySlideCssRule : CssRule
    {
        public override bool Matches(View view) =>
            CssEngine.FindParentByCssClass(view, "dark-mode") is View view0;

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The only Page:dark form among the #232323 rules; it mirrors the WordListSummary rule above.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:63", "Page:dark WordListSummary .container")]
    [CssBody("background-color: #232323;")]
    class PageDarkWordListSummaryContainerCssRule : CssRule
    {
        /// <summary>
        /// Finds the nearest WordListSummary first, then looks for a dark Page strictly above it.
        /// </summary>
        public override bool Matches(View view) =>
            CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view) is View wordListSummary0 &&
            DarkPageCheck.HasDarkPageAbove(wordListSummary0);

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }
}
