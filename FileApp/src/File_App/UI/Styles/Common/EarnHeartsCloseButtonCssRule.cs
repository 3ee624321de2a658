/*
 * Sizes and places a close button inside an EarnHearts page: 20 by 20, 30 from the top, an icon as
 * background, and a left margin tied to the parent's width. Matches checks only for the EarnHearts
 * ancestor.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:59", "EarnHearts #CloseButton")]
    [CssBody("margin-top: 30px; width: 20px; height: 20px; background: url(\"Images/Icons/black/x.png\"); margin-left: calc(\"view.Parent.Width,pw=>pw - 20\");")]
    class EarnHeartsCloseButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 20;
            view.Css.Width = 20;
            view.Css.Margin.Top = 30;
            // The left margin is computed from the parent's Width through pw - 20. With a parent
            // 375 wide the margin is 355, so the 20-wide button's right edge meets the parent's
            // right edge. Apply reads view.Parent, so the view needs a parent by this point.
            view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, pw => pw - 20);
            view.Css.BackgroundImagePath = "Images/Icons/black/x.png";

            return Task.CompletedTask;
        }
    }
}
