/*
 * Sets the text alignment of a TextView below a button-classed view inside a WordListSummary page,
 * whatever other classes that button carries.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:59", "WordListSummary .button TextView")]
[Zebble.Services.CssBody("text-align: center;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class WordListSummaryButtonTextViewCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The button is found first and the page is sought above it; a null at either step rejects
        // the view.
        view = CssEngine.FindParentByCssClass(view, "button");
        if (view == null) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        // The cast fails for views that are not TextViews, so the rule depends on only text views
        // reaching Apply.
        var view = (TextView)untypedView;
        view.Css.TextAlignment = (Zebble.Alignment)5;
        return Task.CompletedTask;
    }
}
