/*
 * Colours the text #32BDD2 for a TextView below a view that has both the button and knownButton
 * classes, inside a WordListSummary page.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:59", "WordListSummary .button.knownButton TextView")]
[Zebble.Services.CssBody("color: #32BDD2;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class WordListSummaryButtonKnownButtonTextViewCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The loop begins at the parent and stops at the first ancestor holding both classes; the
        // page search then continues upward from that button, so the page must enclose it.
        view = view.parent;
        while (view != null)
        {
            if (HasClass(view, "button") && HasClass(view, "knownButton")) break;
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
        view.Css.TextColor = (Zebble.Color)"#32BDD2";
        return Task.CompletedTask;
    }
}
