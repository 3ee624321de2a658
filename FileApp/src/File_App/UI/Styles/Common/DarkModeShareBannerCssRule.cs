/*
 * Paints a view's background #291534 when a dark-mode container is found for it. Matches makes
 * only the class lookup and returns whether it found a view. Apply casts to ShareBanner and then
 * writes the background color.
 */
using File_App.UI.Styles.Common;
using System.Threading.Tasks;
using Zebble;
using Zebble.IO;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.IO;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", ".dark-mode ShareBanner")]
    [CssBody("background-color: #291534;")]
    class DarkModeShareBannerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A null result here means no dark-mode container, so the rule does not match.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = untypedView as global::UI.Pages.ShareBanner;

            view.Css.BackgroundColor = "#291534";

            return Task.CompletedTask;
        }
    }
}
