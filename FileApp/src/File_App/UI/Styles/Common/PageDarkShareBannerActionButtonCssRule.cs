/*
 * Colors a view's text #3A1251 when it is below a ShareBanner that itself sits under a Page whose
 * pseudo CSS state contains dark. Matches finds the banner with a CssEngine lookup, then walks up
 * by hand from the banner's parent looking for that Page.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "Page:dark ShareBanner #ActionButton")]
    [CssBody("color: #3A1251;")]
    class PageDarkShareBannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ShareBanner>(view);
            if (view is null) return false;
            // Starting from the parent keeps the ShareBanner itself out of the Page check.
            view = view.parent;

            while (true)
            {
                if (view is null) return false;
                // The loop stops at the first Page in the dark state; passing the root returns
                // false.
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
