/*
 * Gives a view the text color #3A1251 when it has a ShareBanner above it and, above that, a
 * dark-mode container. Matches chains a type lookup and then a class lookup, and returns false on
 * the first null. Apply sets only the text color.
 */
using File_App.UI.Styles.Common;
using System.Threading.Tasks;
using UI.Pages;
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", ".dark-mode ShareBanner #ActionButton")]
    [CssBody("color: #3A1251;")]
    class DarkModeShareBannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The dark-mode search below starts from this ShareBanner, not from the original view.
            view = CssEngine.FindParentByType<global::UI.Pages.ShareBanner>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#3A1251";

            return Task.CompletedTask;
        }
    }
}
