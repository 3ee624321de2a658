/*
 * Swaps the broken heart icon in EarnHearts for its dark variant; Matches first tests the view's
 * own id and class, then walks up to EarnHearts and a dark-mode ancestor, and Apply sets the
 * image.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", ".dark-mode EarnHearts #HeartIcon.broken")]
    [CssBody("background: url(\"Images/Icons/out-of-heart-dark.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsHeartIconBrokenCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Own id and class are tested first, so most views fail before any ancestor walk.
            if (view.Id != "HeartIcon") { return false; }
            if (!HasClass(view, "broken")) return false;
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundImagePath = "Images/Icons/out-of-heart-dark.png";

            return Task.CompletedTask;
        }
    }
}
