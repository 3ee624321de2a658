/*
 * Sizes a TextView with the num class under a button in a WordListSummary page to 22 high with
 * font size 17.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:59", "WordListSummary .button TextView.num")]
[Zebble.Services.CssBody("font-size: 17px; height: 22px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class WordListSummaryButtonTextViewNumCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The TextView type and num class are checked on the view first, which also ensures the
        // cast in Apply succeeds; then the button and the page are sought above it.
        if (!(view is TextView) || !HasClass(view, "num")) return false;

        view = CssEngine.FindParentByCssClass(view, "button");
        if (view == null) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        var view = (TextView)untypedView;
        view.Css.Height = 22;
        view.Css.Font.Size = 17;
        return Task.CompletedTask;
    }
}
