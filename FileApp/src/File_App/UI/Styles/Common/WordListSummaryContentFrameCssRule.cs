/*
 * Pads content frames on the WordListSummary page by 20 using the single-value padding form.
 * Matches requires only a WordListSummary ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:55", "WordListSummary ContentFrame")]
[CssBody(@"padding: 20px;")]
class WordListSummaryContentFrameCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The cast throws InvalidCastException if the matched view is not a ContentFrame.
        var view = ((ContentFrame)untypedView);
        view.Css.Padding(20, null, null, null, null, null, null);

        return Task.CompletedTask;
    }
}
