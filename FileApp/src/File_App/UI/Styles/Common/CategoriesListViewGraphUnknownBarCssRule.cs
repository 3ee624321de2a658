/*
 * Colours the unknown segment of a Categories list graph with #333333, the same value
 * WordListSummaryGraphUnknownBarCssRule uses for its bar. Matches requires the Graph, ListView and
 * Categories ancestors first.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:47", "Categories ListView #Graph #UnknownBar")]
[CssBody(@"background: #333333;")]
class CategoriesListViewGraphUnknownBarCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Each step searches upward from the view found by the step before, so Graph must lie
        // inside the ListView, which must lie inside Categories. Any missing step returns false.
        view = CssEngine.FindParentById(view, "Graph");
        if (view is null) return false;
        view = CssEngine.FindParentByType<ListView>(view);
        if (view is null) return false;
        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.BackgroundColor = @"#333333";

        return Task.CompletedTask;
    }
}
