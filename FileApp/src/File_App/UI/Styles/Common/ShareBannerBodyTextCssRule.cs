/*
 * Pads a view by 2 vertically and 7 horizontally when a ShareBanner is found above it. Matches
 * makes the single type lookup and returns whether it gave a view.
 */
using File_App.UI.Styles.Common;
using UI.Pages;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.IO;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "ShareBanner #BodyText")]
    [CssBody("padding: 2px 7px;")]
    class ShareBannerBodyTextCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ShareBanner>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The shorthand "2px 7px" gives top and bottom 2 and left and right 7.
            view.Css.Padding(vertical: 2, horizontal: 7);
            return Task.CompletedTask;
        }
    }
}
