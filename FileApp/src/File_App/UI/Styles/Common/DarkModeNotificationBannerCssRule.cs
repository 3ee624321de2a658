/*
 * Paints a view's background #291534 when a dark-mode container is found for it. Matches runs only
 * the dark-mode class lookup and reports whether it returned a view. Apply casts the incoming view
 * to NotificationBanner before writing the background.
 */
using File_App.UI.Styles.Common;
using System.Threading.Tasks;
using Zebble;
using Zebble.IO;
using Zebble.Services;
using UI.Modules;
using Olive;

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.IO;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", ".dark-mode NotificationBanner")]
    [CssBody("background-color: #291534;")]
    class DarkModeNotificationBannerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A null from the class lookup means no dark-mode container was found, so the rule is
            // not applied.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = untypedView as global::UI.Modules.NotificationBanner;

            view.Css.BackgroundColor = "#291534";

            return Task.CompletedTask;
        }
    }
}
