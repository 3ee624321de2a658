/*
 * Colours the unknown bar of the WordListSummary graph with #333333, the same value the Categories
 * unknown bar uses. Matches needs an ancestor with id Graph and a WordListSummary enclosing it.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary #Graph #UnknownBar")]
[CssBody(@"background: #333333;")]
class WordListSummaryGraphUnknownBarCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, "Graph");
        if (view is null) return false;
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.BackgroundColor = @"#333333";

        return Task.CompletedTask;
    }
}
