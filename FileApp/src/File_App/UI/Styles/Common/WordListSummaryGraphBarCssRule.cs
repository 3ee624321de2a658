/*
 * Sizes graph bars on the WordListSummary page at a 20% width and a height of 25. That height
 * equals the 25 set for the graph strip by WordListSummaryGraphCssRule, so the bars fill the strip
 * vertically.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary #Graph .bar")]
[CssBody(@"width: 20%; height: 25px;")]
class WordListSummaryGraphBarCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // An ancestor with id Graph is needed first, and the WordListSummary is then searched for
        // above it.
        view = CssEngine.FindParentById(view, "Graph");
        if (view is null) return false;
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 25;
        view.Css.Width = 20.Percent();

        return Task.CompletedTask;
    }
}
