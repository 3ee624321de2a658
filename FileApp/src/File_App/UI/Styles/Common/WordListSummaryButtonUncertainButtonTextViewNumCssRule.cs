/*
 * Enlarges num-classed TextViews inside an uncertainButton in a WordListSummary page to height 30
 * and font size 28.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:61", "WordListSummary .button.uncertainButton TextView.num")]
[Zebble.Services.CssBody("font-size: 28px; height: 30px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class WordListSummaryButtonUncertainButtonTextViewNumCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The view's own type and class are tested before any ancestor walk, so views lacking them
        // are rejected without climbing the tree.
        if (!(view is TextView) || !HasClass(view, "num")) return false;

        // Next the nearest ancestor with both button and uncertainButton is found, and the page
        // must lie above that ancestor; a missing link at either stage returns false.
        view = view.parent;
        while (view != null)
        {
            if (HasClass(view, "button") && HasClass(view, "uncertainButton")) break;
            view = view.parent!;
        }

        if (view == null) return false;
   
        view = CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        var view = (TextView)untypedView;
        view.Css.Height = 30;
        view.Css.Font.Size = 28;
        return Task.CompletedTask;
    }
}
