/*
 * Restyles menu switch buttons, theme and sound icons, and the menu text and selected buttons on
 * two settings pages while dark mode is on. Each class pairs a Matches test with an Apply step.
 * Matches walks up the view's ancestors to check that the required containers are present and
 * nested in the right order. Apply writes fixed colours, padding or image paths onto the view's
 * Css. Each declaration here appears in two forms: one needs an ancestor with the dark-mode class,
 * the other an ancestor Page whose pseudo state holds the word dark. The rules keep no state; each
 * call works only on the view passed in.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;

namespace File_App.UI.Styles.Common
{
    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonRight")]
    [CssBody(@"background-color: #121212;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonRight_1CssRule : CssRule
    {
        /// <summary>
        /// Matches checks only the ancestor part of the selector; the view's own IconButtonRight
        /// class is not tested in this method. It returns true only when a SwitchItem, a
        /// MenuDisplayer and a dark-mode element are found in that order going upward.
        /// </summary>
        public override bool Matches(View view)
        {
            // Each match is stored back into view, so the next search starts from the container
            // just found. This enforces nesting: the MenuDisplayer must enclose the SwitchItem,
            // not merely sit somewhere above the original view.
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            // global:: forces the root UI namespace. Without it, UI inside namespace
            // File_App.UI.Styles.Common would resolve to File_App.UI first.
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            // dark-mode is searched for only from the MenuDisplayer upward. Page(dark-mode) >
            // MenuDisplayer > SwitchItem > button matches. MenuDisplayer > Stack(dark-mode) >
            // SwitchItem > button fails, because the Stack lies below the MenuDisplayer and is
            // never searched, unless something above the MenuDisplayer also has the class.
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            // Reaching here means all three ancestor searches succeeded. Any null returns false at
            // once, so no later search runs on a null view.
            return true;
        }

        /// <summary>
        /// Apply only sets the background colour. It returns a completed task so callers can await
        /// it, though no asynchronous work happens.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonLeft")]
    [CssBody(@"background-color: #121212;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonLeft_1CssRule : CssRule
    {
        /// <summary>
        /// Uses the same SwitchItem and MenuDisplayer chain as the class-based rules, but the
        /// outermost condition is a Page in the dark pseudo state rather than a CSS class.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            // Stepping to the parent first means the MenuDisplayer itself is never tested, even if
            // it is a Page in the dark state; the loop starts one level above it.
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            // The loop stops at the first Page whose PseudoCssState contains dark as a whole word.
            // If it climbs past the top without finding one, view becomes null and the rule fails.
            // For example, Page(:dark) > MenuDisplayer > SwitchItem > button matches, while a tree
            // with no dark Page above the MenuDisplayer ends here with null.
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Writes the same #121212 as the dark-mode class rules, so both ways of turning dark
            // mode on give matching unselected buttons the same background.
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonRight")]
    [CssBody(@"background-color: #121212;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonRight_1CssRule : CssRule
    {
        /// <summary>
        /// Its Matches body is identical to the left-button rule; only the selector's final class
        /// differs. A change to the ancestor chain must be copied into every Page:dark class here
        /// to keep them in step.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            // The parent step skips the MenuDisplayer for the same reason as in the left-button
            // rule; only Pages above it can supply the dark state.
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Apply has one line, like the other unselected-button rules, so it changes only the
            // background and leaves text colour untouched.
            view.Css.BackgroundColor = "#121212";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [CssBody(@"background-color: #32BDD2;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonLeftSelected_1CssRule : CssRule
    {
        /// <summary>
        /// Selected buttons get #32BDD2 instead of #121212. Matches is the same ancestor test as
        /// the unselected rules, so the two colours are told apart only by the selector's final
        /// class, never by anything checked in this method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            // As with the unselected rules, the dark-mode class must sit above the MenuDisplayer,
            // not between it and the SwitchItem.
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Only the background changes; the text colour on a selected switch button stays as it
            // was.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [CssBody(@"background-color: #32BDD2;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonRightSelected_1CssRule : CssRule
    {
        /// <summary>
        /// Mirrors the left selected rule for the right-hand button. Both methods have the same
        /// bodies, so edits must be kept identical across the pair.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The same #32BDD2 as the left selected rule, so a selected switch looks the same
            // whichever side is chosen.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [CssBody(@"background-color: #32BDD2;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonLeftSelected_1CssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the left selected rule. It needs a SwitchItem inside a MenuDisplayer
        /// inside a Page whose pseudo state includes dark.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            // The parent step comes before the loop, so the search never looks at the
            // MenuDisplayer itself.
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The value matches the class-based selected rules, so selected buttons look the same
            // in both dark forms.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:141
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [CssBody(@"background-color: #32BDD2;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonRightSelected_1CssRule : CssRule
    {
        /// <summary>
        /// Right-hand counterpart of the Page:dark left selected rule, with an identical Matches
        /// body.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            // null here means no dark Page was found anywhere above the MenuDisplayer.
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:134
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @".dark-mode MenuDisplayer .SwitchItem .icon-tablet")]
    [CssBody(@"background-image: url(""Images/Icons/white/tablet.png"");")]
    internal class DarkModeMenuDisplayerSwitchItemIconTabletCssRule : CssRule
    {
        /// <summary>
        /// The tablet icon rule swaps in a white image instead of setting a colour. It uses the
        /// same three-step ancestor chain as the button rules.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The path is the url() value from CssBody without its quotes, kept relative as
            // written.
            view.Css.BackgroundImagePath = "Images/Icons/white/tablet.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:134
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"Page:dark MenuDisplayer .SwitchItem .icon-tablet")]
    [CssBody(@"background-image: url(""Images/Icons/white/tablet.png"");")]
    internal class PageDarkMenuDisplayerSwitchItemIconTabletCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the tablet icon rule; it sets the same white image path.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The Page:dark form sets the same path as the class form, so the icon is the same
            // whichever way dark mode is turned on.
            view.Css.BackgroundImagePath = "Images/Icons/white/tablet.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode MenuDisplayer .SwitchItem .icon-volume1")]
    [CssBody(@"background-image: url(""Images/Icons/white/volume-1.png""); padding: 15px;")]
    internal class DarkModeMenuDisplayerSwitchItemIconVolume1CssRule : CssRule
    {
        /// <summary>
        /// The volume icon rule is the only rule here that sets two kinds of property, padding and
        /// a background image.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Padding(15) corresponds to padding: 15px in CssBody. The two assignments touch
            // different properties, so their order does not change the result.
            view.Css.Padding(15);
            view.Css.BackgroundImagePath = "Images/Icons/white/volume-1.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @"Page:dark MenuDisplayer .SwitchItem .icon-volume1")]
    [CssBody(@"background-image: url(""Images/Icons/white/volume-1.png""); padding: 15px;")]
    internal class PageDarkMenuDisplayerSwitchItemIconVolume1CssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the volume rule, with the same padding and image.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Padding is set here too, so both dark forms give the volume icon the same spacing,
            // not just the same image.
            view.Css.Padding(15);
            view.Css.BackgroundImagePath = "Images/Icons/white/volume-1.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode MenuDisplayer .SwitchItem #ThemeDark")]
    [CssBody(@"background-image: url(""Images/Icons/gray/moon.png"");")]
    internal class DarkModeMenuDisplayerSwitchItemThemeDarkCssRule : CssRule
    {
        /// <summary>
        /// The selector ends in the id ThemeDark, which is not tested here. Matches checks only the
        /// SwitchItem, MenuDisplayer and dark-mode ancestors.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The moon icon comes from the gray image folder, unlike the tablet and volume icons,
            // which use white.
            view.Css.BackgroundImagePath = "Images/Icons/gray/moon.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @"Page:dark MenuDisplayer .SwitchItem #ThemeDark")]
    [CssBody(@"background-image: url(""Images/Icons/gray/moon.png"");")]
    internal class PageDarkMenuDisplayerSwitchItemThemeDarkCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the ThemeDark rule; its Matches body is the same as every other
        /// Page:dark switch rule here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/gray/moon.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode MenuDisplayer .SwitchItem #ThemeLight")]
    [CssBody(@"background-image: url(""Images/Icons/gray/sun.png"");")]
    internal class DarkModeMenuDisplayerSwitchItemThemeLightCssRule : CssRule
    {
        /// <summary>
        /// The ThemeLight id is likewise not tested in Matches; only the ancestors are.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The sun icon also comes from the gray folder, the same as the moon icon in the
            // ThemeDark rules.
            view.Css.BackgroundImagePath = "Images/Icons/gray/sun.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @"Page:dark MenuDisplayer .SwitchItem #ThemeLight")]
    [CssBody(@"background-image: url(""Images/Icons/gray/sun.png"");")]
    internal class PageDarkMenuDisplayerSwitchItemThemeLightCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the ThemeLight rule, with the same sun image path.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass(@"SwitchItem");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Templates.MenuDisplayer>();
            if (view == null) return false;
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/gray/sun.png";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode Preferences .MenuText")]
    [CssBody(@"color: #737373;")]
    internal class DarkModePreferencesMenuTextCssRule : CssRule
    {
        /// <summary>
        /// Unlike the switch rules, this one has no SwitchItem or MenuDisplayer step. Any view
        /// inside a Preferences page under a dark-mode ancestor passes, and the MenuText class is
        /// not tested in this method.
        /// </summary>
        public override bool Matches(View view)
        {
            // global:: again forces the root UI namespace, here for the Preferences page type.
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;
            // The search starts at the Preferences page, so dark-mode must be on that page or
            // above it; the class on an element inside the page does not count.
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // TextColor is the foreground colour, matching color: #737373 in CssBody.
            view.Css.TextColor = "#737373";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode ChallengeTypeSettings .MenuText")]
    [CssBody(@"color: #737373;")]
    internal class DarkModeChallengeTypeSettingsMenuTextCssRule : CssRule
    {
        /// <summary>
        /// Same shape as the Preferences text rule, but the required page type is
        /// ChallengeTypeSettings.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;
            // dark-mode must be on the ChallengeTypeSettings page or above it, not on an element
            // inside it.
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#737373";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @"Page:dark Preferences .MenuText")]
    [CssBody(@"color: #737373;")]
    internal class PageDarkPreferencesMenuTextCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the Preferences text rule.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;
            // Stepping past the Preferences page first means the dark state is looked for only on
            // Pages above it, so a Preferences page that is itself in the dark state is not
            // tested.
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The same gray as the class-based text rules, so both dark forms give menu text the
            // same colour.
            view.Css.TextColor = "#737373";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @"Page:dark ChallengeTypeSettings .MenuText")]
    [CssBody(@"color: #737373;")]
    internal class PageDarkChallengeTypeSettingsMenuTextCssRule : CssRule
    {
        /// <summary>
        /// Page:dark form of the ChallengeTypeSettings text rule.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;
            // As with Preferences, the dark Page must be a strict ancestor of the
            // ChallengeTypeSettings page, found by the loop below.
            view = view.parent;
            while (view != null && !(view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))) view = view.parent;
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#737373";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode Preferences .IconButtonLeftSelected")]
    [CssBody(@"background-color: #32BDD2; color: #333333;")]
    internal class DarkModePreferencesIconButtonLeftSelectedCssRule : CssRule
    {
        /// <summary>
        /// Selected button rule for Preferences. It has no SwitchItem or MenuDisplayer step, so it
        /// checks only that the view is inside a Preferences page under dark-mode.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Unlike the switch-item selected rules, these set both background and text colour,
            // #32BDD2 behind #333333 text.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode Preferences .IconButtonMiddleSelected")]
    [CssBody(@"background-color: #32BDD2; color: #333333;")]
    internal class DarkModePreferencesIconButtonMiddleSelectedCssRule : CssRule
    {
        /// <summary>
        /// The middle selected button uses the same Matches as the left and right ones, so all
        /// three share one ancestor test.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The middle button gets the same pair of colours as the left and right, so all
            // selected positions look alike.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode Preferences .IconButtonRightSelected")]
    [CssBody(@"background-color: #32BDD2; color: #333333;")]
    internal class DarkModePreferencesIconButtonRightSelectedCssRule : CssRule
    {
        /// <summary>
        /// Right-hand selected button on Preferences; its Matches and Apply are identical to the
        /// left and middle rules.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode ChallengeTypeSettings .IconButtonLeftSelected")]
    [CssBody(@"background-color: #32BDD2; color: #333333;")]
    internal class DarkModeChallengeTypeSettingsIconButtonLeftSelectedCssRule : CssRule
    {
        /// <summary>
        /// The same three selected-button rules are repeated for ChallengeTypeSettings, differing
        /// only in the page type required.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The colours are the same as on Preferences, so selected buttons look the same on
            // both settings pages.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";
            return Task.CompletedTask;
        }
    }

    // LINE: App.UI/Styles/Templates/_Core.scss:144
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:144", @".dark-mode ChallengeTypeSettings .IconButtonMiddleSelected")]
    [CssBody(@"background-color: #32BDD2; color: #333333;")]
    internal class DarkModeChallengeTypeSettingsIconButtonMiddleSelectedCssRule : CssRule
    {
        /// <summary>
        /// Middle selected button on ChallengeTypeSettings. Only the dark-mode class form of this
        /// rule appears here; no Page:dark class for it is defined.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;
            view = view.FindParentByCssClass(@"dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Sets background and text colour together, so a selected middle button here matches
            // its Preferences counterpart.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";
            return Task.CompletedTask;
        }
    }
}
