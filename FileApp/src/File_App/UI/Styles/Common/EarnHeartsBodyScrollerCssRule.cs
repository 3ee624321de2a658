/*
 * Sets padding of 0 vertically and 25 horizontally on a view that has an EarnHearts page above it.
 * Matches makes a single type lookup and succeeds whenever it returns a view.
 */
using File_App.UI.Styles.Common;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.IO;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "EarnHearts #BodyScroller")]
    [CssBody("padding: 0 25px;")]
    class EarnHeartsBodyScrollerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The two-value shorthand "0 25px" gives top and bottom 0 and left and right 25.
            view.Css.Padding(vertical: 0, horizontal: 25);
            return Task.CompletedTask;
        }
    }
}
