/*
 * Colours the known bar of the WordListSummary graph with #32BDD2, the same value the Categories
 * known bar uses. Matches needs an ancestor with id Graph and a WordListSummary enclosing it.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary #Graph #KnownBar")]
[CssBody(@"background: #32BDD2;")]
class WordListSummaryGraphKnownBarCssRule : CssRule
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
        view.Css.BackgroundColor = @"#32BDD2";

        return Task.CompletedTask;
    }
}
