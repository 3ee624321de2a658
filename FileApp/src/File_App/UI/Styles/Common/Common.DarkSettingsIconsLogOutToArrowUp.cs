namespace File_App.UI.Styles.Common
{
    using Olive;
    using Zebble;
    using Zebble.Services;
    using System.Threading.Tasks;
    using global::UI.Pages;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", ".dark-mode Preferences .icon-log-out")]
    [CssBody("background-image: url(\"Images/Icons/white/log-out.png\");")]
    class DarkModePreferencesIconLogOutCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/log-out.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", ".dark-mode ChallengeTypeSettings .icon-log-out")]
    [CssBody("background-image: url(\"Images/Icons/white/log-out.png\");")]
    class DarkModeChallengeTypeSettingsIconLogOutCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/log-out.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "Page:dark Preferences .icon-log-out")]
    [CssBody("background-image: url(\"Images/Icons/white/log-out.png\");")]
    class PageDarkPreferencesIconLogOutCssRule : CssRule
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
            view.Css.BackgroundImagePath = "Images/Icons/white/log-out.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "Page:dark ChallengeTypeSettings .icon-log-out")]
    [CssBody("background-image: url(\"Images/Icons/white/log-out.png\");")]
    class PageDarkChallengeTypeSettingsIconLogOutCssRule : CssRule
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
            view.Css.BackgroundImagePath = "Images/Icons/white/log-out.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", ".dark-mode Preferences .icon-storage")]
    [CssBody("background-image: url(\"Images/Icons/white/storage-icon.png\");")]
    class DarkModePreferencesIconStorageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/storage-icon.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", ".dark-mode ChallengeTypeSettings .icon-storage")]
    [CssBody("background-image: url(\"Images/Icons/white/storage-icon.png\");")]
    class DarkModeChallengeTypeSettingsIconStorageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/storage-icon.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "Page:dark Preferences .icon-storage")]
    [CssBody("background-image: url(\"Images/Icons/white/storage-icon.png\");")]
    class PageDarkPreferencesIconStorageCssRule : CssRule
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
            view.Css.BackgroundImagePath = "Images/Icons/white/storage-icon.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "Page:dark ChallengeTypeSettings .icon-storage")]
    [CssBody("background-image: url(\"Images/Icons/white/storage-icon.png\");")]
    class PageDarkChallengeTypeSettingsIconStorageCssRule : CssRule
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
            view.Css.BackgroundImagePath = "Images/Icons/white/storage-icon.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", ".dark-mode Preferences .icon-arrow-up-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/arrow-up-circle.png\");")]
    class DarkModePreferencesIconArrowUpCircleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/arrow-up-circle.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", ".dark-mode ChallengeTypeSettings .icon-arrow-up-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/arrow-up-circle.png\");")]
    class DarkModeChallengeTypeSettingsIconArrowUpCircleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view)) is null) return false;
            if ((view = CssEngine.FindParentByCssClass(view, "dark-mode")) is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/arrow-up-circle.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "Page:dark Preferences .icon-arrow-up-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/arrow-up-circle.png\");")]
    class PageDarkPreferencesIconArrowUpCircleCssRule : CssRule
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
            view.Css.BackgroundImagePath = "Images/Icons/white/arrow-up-circle.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "Page:dark ChallengeTypeSettings .icon-arrow-up-circle")]
    [CssBody("background-image: url(\"Images/Icons/white/arrow-up-circle.png\");")]
    class PageDarkChallengeTypeSettingsIconArrowUpCircleCssRule : CssRule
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
            view.Css.BackgroundImagePath = "Images/Icons/white/arrow-up-circle.png";
            return Task.CompletedTask;
        }
    }
}
