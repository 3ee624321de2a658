/*
 * Sets a view's background to #291534 when one of its ancestors is a Page whose pseudo CSS state
 * contains dark. Matches climbs parent by parent itself rather than through CssEngine. Apply casts
 * to NotificationBanner before writing the color.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "Page:dark NotificationBanner")]
    [CssBody("background-color: #291534;")]
    class PageDarkNotificationBannerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The climb begins at the parent, so the view is never tested as the Page. A null at
            // any step means no dark Page was found, and the rule fails.
            view = view.parent;

            while (true)
            {
                if (view is null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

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
