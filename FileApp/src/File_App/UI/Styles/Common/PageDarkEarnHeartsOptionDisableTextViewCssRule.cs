/*
 * Greys TextViews inside a disabled EarnHearts option when an enclosing Page is dark; Matches
 * walks up through a disabled option, EarnHearts and a dark Page in that order, and Apply sets the
 * text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("", "Page:dark EarnHearts .option:disable TextView")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOptionDisableTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Starting at the parent excludes the view itself; null at the root ends the search
            // with no match.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) break;
                view = view.parent;
            }
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // A view that is not a TextView makes this cast throw InvalidCastException.
            var view = (Zebble.TextView)untypedView;
                    view.Css.TextColor = "#737373";

            return Task.CompletedTask;
        }
    }
}
