/*
 * Switches a heart icon's background to the out-of-heart image when the view has Id HeartIcon, has
 * the broken class and has an EarnHearts ancestor. Matches tests the view's own Id and class
 * before it climbs to any ancestor.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:59", "EarnHearts #HeartIcon.broken")]
    [CssBody("background: url(\"Images/Icons/out-of-heart.png\");")]
    class EarnHeartsHeartIconBrokenCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both the Id and the class must hold. These checks on the view itself run before the
            // parent lookup.
            if (!(view.Id == "HeartIcon" && HasClass(view, "broken"))) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/out-of-heart.png";

            return Task.CompletedTask;
        }
    }
}
