#nullable enable annotations
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    /// <summary>App.UI/Styles/Features/Definition.scss:16 .dark-mode TextView.title</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", ".dark-mode TextView.title")]
    [Zebble.Services.CssBodyAttribute(@"color: #fff;")]
    class DarkModeTextViewTitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches the .dark-mode TextView.title selector. The view's own type and class are
        /// checked first, before any ancestor walk, so most views are rejected cheaply.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.TextView) || !HasClass(view, "title")) return false;

            // The dark-mode class may sit on any ancestor. Only its presence matters, so the view
            // found is discarded.
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// The cast to TextView holds for views accepted by Matches, which rejects every other
        /// type.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextColor = (Zebble.Color)"#fff";
            // Styling here is synchronous. A completed task satisfies the async signature without
            // scheduling any work.
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:16 Page:dark TextView.title</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", "Page:dark TextView.title")]
    [Zebble.Services.CssBodyAttribute(@"color: #fff;")]
    class PageDarkTextViewTitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Twin of the .dark-mode rule above. The same white title colour applies when a dark Page
        /// pseudo-state is found among the ancestors instead of the dark-mode class. Both bodies
        /// must be changed together to keep the two dark triggers alike.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.TextView) || !HasClass(view, "title")) return false;

            // The walk begins at the parent, so the matched view itself never counts as the
            // Page:dark ancestor.
            view = view.parent
            ;
            while (true)
            {
                // Reaching the root without finding a dark Page means no match. This is the loop's
                // only exit other than the break below.
                if (view == null) return false;
                // The test is whole-word and case-sensitive, so a pseudo-state of "dark" matches
                // while "Dark" or "darker" does not. The view must also be a Page, so a non-page
                // ancestor with the same state is stepped over and the walk continues.
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextColor = (Zebble.Color)"#fff";
            return Task.CompletedTask;
        }
    }

    /// <summary> .dark-mode SearchModule #List .list-item</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("", ".dark-mode SearchModule #List .list-item")]
    [Zebble.Services.CssBodyAttribute(@"border-bottom: 1px solid #191919;")]
    class DarkModeSearchModuleListListItemCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches the .dark-mode SearchModule #List .list-item selector by walking outward from
        /// the view through each ancestor in turn. Any missing link returns false at once.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Ancestors are resolved from the innermost selector part outward, and each search
            // starts from the view found by the previous one. The chain must therefore nest as
            // #List inside SearchModule inside .dark-mode. Swapping two steps would accept other
            // nestings.
            view = Zebble.Services.CssEngine.FindParentById(view, "List")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// Assigning a new Border replaces the whole border object, so widths or colours set on
        /// other sides by earlier rules do not survive. Only the bottom edge is given 1px here.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            (view).Css.Border = new Zebble.Border { Bottom = 1F, Color = (Zebble.Color)"#191919" };
            return Task.CompletedTask;
        }
        
    }

    /// <summary> Page:dark SearchModule #List .list-item</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("", "Page:dark SearchModule #List .list-item")]
    [Zebble.Services.CssBodyAttribute(@"border-bottom: 1px solid #191919;")]
    class PageDarkSearchModuleListListItemCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same chain as the .dark-mode list-item rule, ending at a dark Page instead of a
        /// dark-mode class.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "List")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view)
            ;
            if (view == null) { return false; }
            // The walk for the dark Page starts above the SearchModule found, so the module itself
            // is never taken as the Page.
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.Border = new Zebble.Border { Bottom = 1F, Color = (Zebble.Color)"#191919" };
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:2 .dark-mode SelectReminderTime</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode SelectReminderTime")]
    [Zebble.Services.CssBodyAttribute(@"background: #333333;")]
    class DarkModeSelectReminderTimeCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches once any ancestor carries the dark-mode class. The selector's last part is not
        /// tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// The cast to SelectReminderTime means this method may only receive views of that type, or
        /// it throws InvalidCastException.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((global::UI.Modules.SelectReminderTime)untypedView);
            view.Css.BackgroundColor = (Zebble.Color)"#333333";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:2 Page:dark SelectReminderTime</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark SelectReminderTime")]
    [Zebble.Services.CssBodyAttribute(@"background: #333333;")]
    class PageDarkSelectReminderTimeCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The walk for the dark Page starts at the parent, so the view being styled cannot itself
        /// satisfy Page:dark.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((global::UI.Modules.SelectReminderTime)untypedView);
            view.Css.BackgroundColor = (Zebble.Color)"#333333";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:19 .dark-mode SelectReminderTime.active</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:19", ".dark-mode SelectReminderTime.active")]
    [Zebble.Services.CssBodyAttribute(@"background: #1B525B;")]
    class DarkModeSelectReminderTimeActiveCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches the .dark-mode SelectReminderTime.active selector. It gives active reminder-time
        /// views a colour of their own instead of the plain dark background.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Here "active" is a plain class tested with HasClass. The radio-group rules below use
            // an :active pseudo-state read from PseudoCssState instead.
            if (!(view is global::UI.Modules.SelectReminderTime) || !HasClass(view, "active")) return false;

            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((global::UI.Modules.SelectReminderTime)untypedView);
            view.Css.BackgroundColor = (Zebble.Color)"#1B525B";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:19 Page:dark SelectReminderTime.active</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:19", "Page:dark SelectReminderTime.active")]
    [Zebble.Services.CssBodyAttribute(@"background: #1B525B;")]
    class PageDarkSelectReminderTimeActiveCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The Page:dark variant of the active reminder-time rule. The view's type and class are
        /// checked before the ancestor walk.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (!(view is global::UI.Modules.SelectReminderTime) || !HasClass(view, "active")) return false;

            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((global::UI.Modules.SelectReminderTime)untypedView);
            view.Css.BackgroundColor = (Zebble.Color)"#1B525B";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:19 .dark-mode ReminderPopup #Container</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:19", ".dark-mode ReminderPopup #Container")]
    [Zebble.Services.CssBodyAttribute(@"background-color: #191919;")]
    class DarkModeReminderPopupContainerCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The ReminderPopup ancestor is found first, and the dark-mode search starts from it, so
        /// the class must sit on the popup or above it.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundColor = (Zebble.Color)"#191919";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:19 Page:dark ReminderPopup #Container</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:19", "Page:dark ReminderPopup #Container")]
    [Zebble.Services.CssBodyAttribute(@"background-color: #191919;")]
    class PageDarkReminderPopupContainerCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The popup is found first, and the dark-Page walk then starts above the popup, not from
        /// the styled view.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundColor = (Zebble.Color)"#191919";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:2 .dark-mode BaseModal #Panel</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode BaseModal #Panel")]
    [Zebble.Services.CssBodyAttribute(@"background-color: #333333;")]
    class DarkModeBaseModalPanelCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The BaseModal ancestor is located before the dark-mode class, so the class has to
        /// enclose the modal.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundColor = (Zebble.Color)"#333333";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:2 Page:dark BaseModal #Panel</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark BaseModal #Panel")]
    [Zebble.Services.CssBodyAttribute(@"background-color: #333333;")]
    class PageDarkBaseModalPanelCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundColor = (Zebble.Color)"#333333";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 .dark-mode BaseModal #Panel #TopButtons #Close</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", ".dark-mode BaseModal #Panel #TopButtons #Close")]
    [Zebble.Services.CssBodyAttribute(@"background-image: url(Images/Icons/white/x.png.png);")]
    class DarkModeBaseModalPanelTopButtonsCloseCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches .dark-mode BaseModal #Panel #TopButtons #Close by climbing from TopButtons to
        /// Panel to BaseModal to dark-mode. Each search starts where the previous one stopped, so
        /// that nesting order is required.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "TopButtons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "Panel")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// Only the background image path is set. Size, position and other image settings stay as
        /// earlier rules left them.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundImagePath = "Images/Icons/white/x.png.png";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 Page:dark BaseModal #Panel #TopButtons #Close</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", "Page:dark BaseModal #Panel #TopButtons #Close")]
    [Zebble.Services.CssBodyAttribute(@"background-image: url(Images/Icons/white/x.png.png);")]
    class PageDarkBaseModalPanelTopButtonsCloseCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same climb as the .dark-mode close-button rule, with the last step being a walk to a
        /// dark Page that starts above the BaseModal.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "TopButtons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "Panel")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundImagePath = "Images/Icons/white/x.png.png";
            return Task.CompletedTask;
        }
        
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 .dark-mode ProgressReportModal #ProgressReportOption .radio-group Canvas</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", ".dark-mode ProgressReportModal #ProgressReportOption .radio-group Canvas")]
    [Zebble.Services.CssBodyAttribute("border-color: #4E4F54; background: #191919;")]
    class DarkModeProgressReportModalProgressReportOptionRadioGroupCanvasCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Climbs from radio-group to ProgressReportOption to ProgressReportModal to dark-mode.
        /// Each step searches from the ancestor found by the one before.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "radio-group")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "ProgressReportOption")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ProgressReportModal>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// Border colour and background are set together to mirror both declarations in the body
        /// attribute.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            // Only the colour of the existing border is changed and its widths stay as set
            // elsewhere. The ReviewPlan rules differ: they assign a whole new Border.
            view.Css.Border.Color = (Zebble.Color)"#4E4F54";
            view.Css.BackgroundColor = (Zebble.Color)"#191919";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 Page:dark ProgressReportModal #ProgressReportOption .radio-group Canvas</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", "Page:dark ProgressReportModal #ProgressReportOption .radio-group Canvas")]
    [Zebble.Services.CssBodyAttribute("border-color: #4E4F54; background: #191919;")]
    class PageDarkProgressReportModalProgressReportOptionRadioGroupCanvasCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Page:dark twin of the radio-group Canvas rule. The dark-Page walk starts above the
        /// ProgressReportModal found.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "radio-group")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "ProgressReportOption")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ProgressReportModal>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.Border.Color = (Zebble.Color)"#4E4F54";
            view.Css.BackgroundColor = (Zebble.Color)"#191919";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 .dark-mode ProgressReportModal #ProgressReportOption .radio-group:active Canvas</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", ".dark-mode ProgressReportModal #ProgressReportOption .radio-group:active Canvas")]
    [Zebble.Services.CssBodyAttribute("background: #32BDD2;")]
    class DarkModeProgressReportModalProgressReportOptionRadioGroupActiveCanvasCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches the .radio-group:active variant. No single-call lookup checks a class and a
        /// pseudo-state together, so the first step walks the ancestors itself.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The walk starts at the parent, so the Canvas itself never counts as the
            // .radio-group:active ancestor, as the descendant combinator requires.
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                // Only an ancestor that has both the radio-group class and the active pseudo-state
                // stops this walk. An inactive radio-group is passed over and the climb goes on,
                // so an active radio-group further out can still satisfy the selector.
                if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) break;
                view = view.parent;
            }

            // This search starts from the active radio-group found above, so #ProgressReportOption
            // has to enclose it. Starting again from the Canvas would accept the two in either
            // nesting order.
            view = Zebble.Services.CssEngine.FindParentById(view, "ProgressReportOption")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ProgressReportModal>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// Only the background changes when active. The border colour set by the inactive rule is
        /// left untouched.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.BackgroundColor = (Zebble.Color)"#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 Page:dark ProgressReportModal #ProgressReportOption .radio-group:active Canvas</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", "Page:dark ProgressReportModal #ProgressReportOption .radio-group:active Canvas")]
    [Zebble.Services.CssBodyAttribute("background: #32BDD2;")]
    class PageDarkProgressReportModalProgressReportOptionRadioGroupActiveCanvasCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Two hand-written walks: one for the active radio-group and one for the dark Page. The
        /// searches between them narrow the chain, so each walk starts from a different ancestor.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) break;
                view = view.parent;
            }

            view = Zebble.Services.CssEngine.FindParentById(view, "ProgressReportOption")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ProgressReportModal>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.BackgroundColor = (Zebble.Color)"#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 .dark-mode ReviewPlan #BottomButtons #Buttons .radio-group Canvas</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", ".dark-mode ReviewPlan #BottomButtons #Buttons .radio-group Canvas")]
    [Zebble.Services.CssBodyAttribute(@"border: 1px solid #4E4F54;")]
    class DarkModeReviewPlanBottomButtonsButtonsRadioGroupCanvasCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Four ancestor links: radio-group inside #Buttons inside #BottomButtons inside ReviewPlan
        /// inside .dark-mode. Any one missing returns false.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "radio-group")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "Buttons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "BottomButtons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            // A fresh Border of width 1 in this colour replaces any earlier border, matching the
            // shorthand "border: 1px solid #4E4F54" in the body attribute.
            view.Css.Border = new Zebble.Border(1F, (Zebble.Color)"#4E4F54");
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 Page:dark ReviewPlan #BottomButtons #Buttons .radio-group Canvas</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", "Page:dark ReviewPlan #BottomButtons #Buttons .radio-group Canvas")]
    [Zebble.Services.CssBodyAttribute(@"border: 1px solid #4E4F54;")]
    class PageDarkReviewPlanBottomButtonsButtonsRadioGroupCanvasCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Page:dark twin of the ReviewPlan radio-group rule. The dark-Page walk begins above the
        /// ReviewPlan found.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "radio-group")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "Buttons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "BottomButtons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.Border = new Zebble.Border(1F, (Zebble.Color)"#4E4F54");
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 .dark-mode ReviewPlan #BottomButtons #Buttons #MoreOptions ImageView</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", ".dark-mode ReviewPlan #BottomButtons #Buttons #MoreOptions ImageView")]
    [Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/chevron-down.png\");")]
    class DarkModeReviewPlanBottomButtonsButtonsMoreOptionsImageViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Climbs from #MoreOptions through #Buttons, #BottomButtons and ReviewPlan to .dark-mode,
        /// each search resuming from the last ancestor found.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "MoreOptions")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "Buttons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "BottomButtons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view)
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// The cast to ImageView means only image views may be passed here.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.ImageView)untypedView);
            view.Css.BackgroundImagePath = "Images/Icons/white/chevron-down.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 Page:dark ReviewPlan #BottomButtons #Buttons #MoreOptions ImageView</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", "Page:dark ReviewPlan #BottomButtons #Buttons #MoreOptions ImageView")]
    [Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/chevron-down.png\");")]
    class PageDarkReviewPlanBottomButtonsButtonsMoreOptionsImageViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Page:dark twin of the MoreOptions chevron rule. The final walk starts above the
        /// ReviewPlan.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "MoreOptions")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "Buttons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentById(view, "BottomButtons")
            ;
            if (view == null) { return false; }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view)
            ;
            if (view == null) { return false; }
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Zebble.ImageView)untypedView);
            view.Css.BackgroundImagePath = "Images/Icons/white/chevron-down.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 .dark-mode #PopupOverlay</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", ".dark-mode #PopupOverlay")]
    [Zebble.Services.CssBodyAttribute(@"background: #000; opacity: 0.8;")]
    class DarkModePopupOverlayCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches when any ancestor has the dark-mode class. The #PopupOverlay id is not looked up
        /// here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode")
            ;
            if (view == null) { return false; }
            return true;
        }

        /// <summary>
        /// Background and opacity are set as a pair. At 0.8 the black overlay dims what lies
        /// beneath rather than hiding it fully.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundColor = (Zebble.Color)"#000";
            (view).Css.Opacity = 0.8F;
            return Task.CompletedTask;
        }
    }

    /// <summary>App.UI/Styles/Features/Definition.scss:20 Page:dark #PopupOverlay</summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:20", "Page:dark #PopupOverlay")]
    [Zebble.Services.CssBodyAttribute(@"background: #000; opacity: 0.8;")]
    class PageDarkPopupOverlayCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Page:dark twin of the overlay rule. The walk starts at the parent, so only an enclosing
        /// dark Page counts.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = view.parent
            ;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            (view).Css.BackgroundColor = (Zebble.Color)"#000";
            (view).Css.Opacity = 0.8F;
            return Task.CompletedTask;
        }
    }
}
