/*
 * Makes text white at font size 17 for a TextView below a view holding both button and
 * uncertainButton, inside a WordListSummary page.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:61", "WordListSummary .button.uncertainButton TextView")]
[Zebble.Services.CssBody("color: white; font-size: 17px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class WordListSummaryButtonUncertainButtonTextViewCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Starting from the parent, the loop finds the nearest ancestor with both classes; a
        // button with only one of them is passed over, and null after the root rejects the view.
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
        view.Css.Font.Size = 17;
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
