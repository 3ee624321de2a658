/*
 * Gives a view under an EarnHearts page an 80 by 80 size, a top margin of 18, a bottom margin of
 * 20 and the heart image as background. Matches tests only for the EarnHearts ancestor and returns
 * whether the lookup found one.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:60", "EarnHearts #HeartIcon")]
    [CssBody("width: 80px; height: 80px; background: url(\"Images/Icons/heart.png\"); margin-top: 18px; margin-bottom: 20px;")]
    class EarnHeartsHeartIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 80;
            view.Css.Width = 80;
            view.Css.Margin.Top = 18;
            view.Css.Margin.Bottom = 20;
            // The broken-state rule for #HeartIcon sets a different image on the same property, so
            // when both match, the image that remains depends on the order in which they are
            // applied.
            view.Css.BackgroundImagePath = "Images/Icons/heart.png";

            return Task.CompletedTask;
        }
    }
}
