/*
 * Gives a view the text color #3A1251 when it has a NotificationBanner above it and, above that, a
 * dark-mode container. Matches chains two CssEngine lookups, first by type and then by the
 * dark-mode class, and returns false as soon as either lookup gives null. Apply writes only the
 * color.
 */
using File_App.UI.Styles.Common;
using System.Threading.Tasks;
using UI.Modules;
using Zebble;
using Zebble.IO;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.IO;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", ".dark-mode NotificationBanner #ActionButton")]
    [CssBody("color: #3A1251;")]
    class DarkModeNotificationBannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The class search starts from the banner returned here, not from the original view,
            // so the dark-mode container is looked for from the banner.
            view = CssEngine.FindParentByType<global::UI.Modules.NotificationBanner>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The CssBody holds only this one declaration, so the color is the only property set.
            view.Css.TextColor = "#3A1251";

            return Task.CompletedTask;
        }
    }
}
