/*
 * Gives hearts inside a disabled EarnHeartsOtherOptions option the white disabled-heart icon in
 * dark mode; Matches checks ancestors in selector order and Apply sets the image path.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:19", ".dark-mode EarnHeartsOtherOptions .option:disable .heart")]
    [CssBody("background-image: url(\"Images/Icons/white/disabled-heart.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOtherOptionsOptionDisableHeartCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Climbs from the parent, so the view itself is never the disabled option; the first
            // ancestor with both the option class and the disable state ends the loop, and null
            // means no match.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) break;
                view = view.parent;
            }
            view = CssEngine.FindParentByType<EarnHeartsOtherOptions>(view);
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
