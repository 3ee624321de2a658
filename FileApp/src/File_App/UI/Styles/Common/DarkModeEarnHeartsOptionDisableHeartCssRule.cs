/*
 * Gives hearts inside a disabled EarnHearts option the white disabled-heart icon in dark mode;
 * Matches checks three ancestors in order and Apply sets the image.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:21", ".dark-mode EarnHearts .option:disable .heart")]
    [CssBody("background-image: url(\"Images/Icons/white/disabled-heart.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOptionDisableHeartCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The loop starts at the parent, so the view itself never counts as the disabled
            // option; it climbs until a view has both the option class and the disable state, or
            // returns false past the root.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) break;
                view = view.parent;
            }
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundImagePath = "Images/Icons/white/disabled-heart.png";

            return Task.CompletedTask;
        }
    }
}
