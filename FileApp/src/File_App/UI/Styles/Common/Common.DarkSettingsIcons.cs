/*
 * Styles the card-background, video and repeat icons with white image variants when they sit
 * inside a Preferences or ChallengeTypeSettings page that is shown dark. Each rule pairs a Matches
 * test, which climbs the view's ancestors, with an Apply that only sets BackgroundImagePath and
 * returns a completed task. There are two kinds of dark test. One needs an ancestor Page whose
 * pseudo-state holds the word dark. The other needs an ancestor that carries the dark-mode CSS
 * class. Matches checks only the ancestor parts of each selector, and no rule here tests the
 * view's own icon class.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "Page:dark Preferences .icon-cardbackground")]
    [CssBody("background-image: url(\"Images/Icons/white/card-background.png\");")]
    class PageDarkPreferencesIconCardbackgroundCssRule : CssRule
    {
        /// <summary>
        /// Finds the nearest Preferences ancestor, then walks upward from that page's parent and
        /// stops at the first Page whose PseudoCssState contains dark. If it reaches the root
        /// without finding one, view ends as null and the method returns false. Because the walk
        /// starts above Preferences, the Preferences page itself never satisfies the Page:dark
        /// part, even if it is a dark Page. The dark Page has to be a strict ancestor.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;

            view = view.parent;
            while (view != null)
            {
                // The check is for a whole word, so a state holding several words, such as "dark
                // focused", still counts.
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) { break; }
                view = view.parent;
            }
            return view != null;
        }

        public override Task Apply(View view)
        {
            // Nothing is awaited, so the image path is set and a completed task is returned
            // straight away.
            view.Css.BackgroundImagePath = "Images/Icons/white/card-background.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "Page:dark ChallengeTypeSettings .icon-cardbackground")]
    [CssBody("background-image: url(\"Images/Icons/white/card-background.png\");")]
    class PageDarkChallengeTypeSettingsIconCardbackgroundCssRule : CssRule
    {
        /// <summary>
        /// Does the same upward walk as the Preferences card-background rule, but anchored on the
        /// nearest ChallengeTypeSettings ancestor.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;

            view = view.parent;
            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) { break; }
                view = view.parent;
            }
            return view != null;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/card-background.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", ".dark-mode Preferences .icon-video")]
    [CssBody("background-image: url(\"Images/Icons/white/ads-white.png\");")]
    class DarkModePreferencesIconVideoCssRule : CssRule
    {
        /// <summary>
        /// Uses two chained lookups: the nearest Preferences ancestor, then an ancestor of that
        /// page with the dark-mode class. Because the class search starts from the page and not
        /// from the icon, a dark-mode view that sits between the page and the icon does not satisfy
        /// it.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>(); if (view == null) return false;
            view = view.FindParentByCssClass("dark-mode"); if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Sets the same white ads image as the Page:dark video rule, so when both rules match,
            // the result is the same whichever runs last.
            view.Css.BackgroundImagePath = "Images/Icons/white/ads-white.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", ".dark-mode ChallengeTypeSettings .icon-video")]
    [CssBody("background-image: url(\"Images/Icons/white/ads-white.png\");")]
    class DarkModeChallengeTypeSettingsIconVideoCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Does the same dark-mode class test as the Preferences video rule, but anchored on
            // the ChallengeTypeSettings page.
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(); if (view == null) return false;
            view = view.FindParentByCssClass("dark-mode"); if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/ads-white.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "Page:dark Preferences .icon-video")]
    [CssBody("background-image: url(\"Images/Icons/white/ads-white.png\");")]
    class PageDarkPreferencesIconVideoCssRule : CssRule
    {
        /// <summary>
        /// A dark Page above Preferences is enough here, even with no dark-mode class anywhere in
        /// the tree.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;

            view = view.parent;
            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) { break; }
                view = view.parent;
            }
            return view != null;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/ads-white.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "Page:dark ChallengeTypeSettings .icon-video")]
    [CssBody("background-image: url(\"Images/Icons/white/ads-white.png\");")]
    class PageDarkChallengeTypeSettingsIconVideoCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Returns false at once when no ChallengeTypeSettings ancestor exists, so the upward
            // walk never runs.
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;

            view = view.parent;
            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) { break; }
                view = view.parent;
            }
            return view != null;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/ads-white.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", ".dark-mode Preferences .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class DarkModePreferencesIconRepeat_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // An icon inside a Preferences page passes only if some view above that page has the
            // dark-mode class. Otherwise the second lookup yields null.
            view = view.FindParentByType<global::UI.Pages.Preferences>(); if (view == null) return false;
            view = view.FindParentByCssClass("dark-mode"); if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", ".dark-mode ChallengeTypeSettings .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class DarkModeChallengeTypeSettingsIconRepeat_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(); if (view == null) return false;
            view = view.FindParentByCssClass("dark-mode"); if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "Page:dark Preferences .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class PageDarkPreferencesIconRepeat_1CssRule : CssRule
    {
        /// <summary>
        /// Applies the Page:dark walk to the repeat icon. A view outside any Preferences page fails
        /// the first lookup.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.Preferences>();
            if (view == null) return false;

            view = view.parent;
            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) { break; }
                view = view.parent;
            }
            return view != null;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "Page:dark ChallengeTypeSettings .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class PageDarkChallengeTypeSettingsIconRepeat_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same walk as the other ChallengeTypeSettings Page:dark rules, and it sets the same
            // repeat image as the dark-mode rule above.
            view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
            if (view == null) return false;

            view = view.parent;
            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) { break; }
                view = view.parent;
            }
            return view != null;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }
}
