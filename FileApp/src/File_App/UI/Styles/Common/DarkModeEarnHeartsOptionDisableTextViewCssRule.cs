/*
 * Greys the text of TextViews inside a disabled EarnHearts option in dark mode; Matches walks up
 * to the nearest disabled option, then EarnHearts, then dark-mode, and Apply sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("", ".dark-mode EarnHearts .option:disable TextView")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOptionDisableTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Starting at the parent excludes the view itself; reaching null means no disabled
            // option above it.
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

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException if a non-TextView reaches Apply.
            var view = (Zebble.TextView)untypedView;
                    view.Css.TextColor = "#737373";

            return Task.CompletedTask;
        }
    }
}
