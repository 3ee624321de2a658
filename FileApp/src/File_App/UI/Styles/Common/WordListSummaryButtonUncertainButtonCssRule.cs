/*
 * Gives a view carrying both the button and uncertainButton classes inside a WordListSummary page
 * padding 12 and a #191919 background.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "WordListSummary .button.uncertainButton")]
[Zebble.Services.CssBody("background: #191919; padding: 12px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class WordListSummaryButtonUncertainButtonCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Both classes must sit on the view itself; the page search then starts from it, so only
        // the page has to be an ancestor.
        if (!HasClass(view, "button") || !HasClass(view, "uncertainButton")) return false;
   
        view = CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.Padding(12);
        view.Css.BackgroundColor = (Zebble.Color)"#191919";
        return Task.CompletedTask;
    }
}
