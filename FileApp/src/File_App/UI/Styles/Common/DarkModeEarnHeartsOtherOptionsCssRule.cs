/*
 * Greys the text of views under EarnHearts when a dark-mode ancestor sits above it; Matches
 * performs two chained ancestor searches and Apply sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:19", ".dark-mode EarnHearts #OtherOptions")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOtherOptionsCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // Starting from the EarnHearts result keeps dark-mode above EarnHearts.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.TextColor = "#737373";

            return Task.CompletedTask;
        }
    }
}
