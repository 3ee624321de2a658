/*
 * Sizes the bars of a graph in a Categories list, giving each a 20% width and the full height of
 * its parent. Matches walks outward through three required ancestors before Apply runs.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Categories ListView #Graph .bar")]
[CssBody(@"width: 20%; height: 100%;")]
class CategoriesListViewGraphBarCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The checks run from the inside out: an element with id Graph, then a ListView above it,
        // then a Categories above that. Each search starts where the last one stopped, so that
        // nesting order is enforced, and any missing level returns false.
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
        view.Css.Height = 100.Percent();
        view.Css.Width = 20.Percent();

        return Task.CompletedTask;
    }
}
