namespace File_App.UI.Styles.Common
{
    using Olive;
    using Zebble;
    using Zebble.Services;
    using System.Threading.Tasks;
    using global::UI.Pages;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", ".dark-mode Preferences .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class DarkModePreferencesIconRepeatCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", ".dark-mode ChallengeTypeSettings .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class DarkModeChallengeTypeSettingsIconRepeatCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", "Page:dark Preferences .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class PageDarkPreferencesIconRepeatCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", "Page:dark ChallengeTypeSettings .icon-repeat")]
    [CssBody("background-image: url(\"Images/Icons/white/repeat.png\");")]
    class PageDarkChallengeTypeSettingsIconRepeatCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/repeat.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", ".dark-mode Preferences .icon-download")]
    [CssBody("background-image: url(\"Images/Icons/white/download.png\");")]
    class DarkModePreferencesIconDownloadCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/download.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", ".dark-mode ChallengeTypeSettings .icon-download")]
    [CssBody("background-image: url(\"Images/Icons/white/download.png\");")]
    class DarkModeChallengeTypeSettingsIconDownloadCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/download.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", "Page:dark Preferences .icon-download")]
    [CssBody("background-image: url(\"Images/Icons/white/download.png\");")]
    class PageDarkPreferencesIconDownloadCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/download.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", "Page:dark ChallengeTypeSettings .icon-download")]
    [CssBody("background-image: url(\"Images/Icons/white/download.png\");")]
    class PageDarkChallengeTypeSettingsIconDownloadCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/download.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", ".dark-mode Preferences .icon-chrome")]
    [CssBody("background-image: url(\"Images/Icons/white/chrome-extension.png\");")]
    class DarkModePreferencesIconChromeCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/chrome-extension.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", ".dark-mode ChallengeTypeSettings .icon-chrome")]
    [CssBody("background-image: url(\"Images/Icons/white/chrome-extension.png\");")]
    class DarkModeChallengeTypeSettingsIconChromeCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/chrome-extension.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", "Page:dark Preferences .icon-chrome")]
    [CssBody("background-image: url(\"Images/Icons/white/chrome-extension.png\");")]
    class PageDarkPreferencesIconChromeCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/chrome-extension.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:2", "Page:dark ChallengeTypeSettings .icon-chrome")]
    [CssBody("background-image: url(\"Images/Icons/white/chrome-extension.png\");")]
    class PageDarkChallengeTypeSettingsIconChromeCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/chrome-extension.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:4", ".dark-mode Preferences .icon-help-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/help-circle.png\");")]
    class DarkModePreferencesIconHelpCircleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/help-circle.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:4", ".dark-mode ChallengeTypeSettings .icon-help-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/help-circle.png\");")]
    class DarkModeChallengeTypeSettingsIconHelpCircleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/help-circle.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:4", "Page:dark Preferences .icon-help-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/help-circle.png\");")]
    class PageDarkPreferencesIconHelpCircleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/help-circle.png";
            return Task.CompletedTask;
        }
    }
}
