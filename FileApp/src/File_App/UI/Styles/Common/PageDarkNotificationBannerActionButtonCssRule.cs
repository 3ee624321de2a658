/*
 * Colors a view's text #3A1251 when it is below a NotificationBanner that itself sits under a Page
 * whose pseudo CSS state contains dark. Matches finds the banner with a CssEngine lookup, then
 * climbs by hand from the banner's parent until it finds such a Page or passes the root.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "Page:dark NotificationBanner #ActionButton")]
    [CssBody("color: #3A1251;")]
    class PageDarkNotificationBannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.NotificationBanner>(view);
            if (view is null) return false;
            // Starting above the banner keeps the banner itself out of the Page test.
            view = view.parent;

            while (true)
            {
                if (view is null) return false;
                // Only a Page counts here; an ancestor of any other type is passed over whatever
                // its pseudo state.
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#3A1251";

            return Task.CompletedTask;
        }
    }
}
