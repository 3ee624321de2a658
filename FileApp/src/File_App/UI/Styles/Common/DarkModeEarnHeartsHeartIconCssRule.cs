/*
 * Sets the dark heart icon on views under EarnHearts when a dark-mode ancestor exists; Matches
 * climbs from the view to EarnHearts and then to dark-mode, and Apply sets the background image
 * path.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", ".dark-mode EarnHearts #HeartIcon")]
    [CssBody("background: url(\"Images/Icons/heart-dark.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsHeartIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null result at either step means no match.
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundImagePath = "Images/Icons/heart-dark.png";

            return Task.CompletedTask;
        }
    }
}
