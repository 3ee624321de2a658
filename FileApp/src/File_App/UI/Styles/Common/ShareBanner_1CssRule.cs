/*
 * Gives a view a vertical margin of 15 and a horizontal margin of 0. Matches returns true for
 * every view it is given, and Apply casts that view to ShareBanner before setting the margin.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "ShareBanner")]
    [CssBody("margin: 15px 0;")]
    class ShareBanner_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = untypedView as global::UI.Pages.ShareBanner;

            // "margin: 15px 0" puts 15 on top and bottom and 0 on left and right.
            view.Css.Margin(vertical: 15, horizontal: 0);

            return Task.CompletedTask;
        }
    }
}
