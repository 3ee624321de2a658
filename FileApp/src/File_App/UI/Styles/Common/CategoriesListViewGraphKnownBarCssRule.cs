/*
 * Colours the known segment of a Categories list graph with #32BDD2, the same value that
 * CategoriesListViewKnownCssRule gives to text. Matches needs the view to sit inside a chain of
 * ancestors before the colour is applied.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:47", "Categories ListView #Graph #KnownBar")]
[CssBody(@"background: #32BDD2;")]
class CategoriesListViewGraphKnownBarCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The view needs an ancestor with id Graph, a ListView above that, and a Categories above
        // the ListView. Each lookup begins from the previous result, so the order is fixed.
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
        view.Css.BackgroundColor = @"#32BDD2";

        return Task.CompletedTask;
    }
}
