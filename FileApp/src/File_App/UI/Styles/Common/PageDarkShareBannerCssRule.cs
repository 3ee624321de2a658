/*
 * Sets a view's background to #291534 when one of its ancestors is a Page whose pseudo CSS state
 * contains dark. Matches walks the parent chain by hand. Apply casts the view to ShareBanner and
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "Page:dark ShareBanner")]
    [CssBody("background-color: #291534;")]
    class PageDarkShareBannerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Skipping the view itself means only its ancestors are tested. Reaching null ends the
            // walk with no match.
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
            var view = untypedView as global::UI.Pages.ShareBanner;

            view.Css.BackgroundColor = "#291534";

            return Task.CompletedTask;
        }
    }
}
