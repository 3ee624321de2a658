/*
 * Styles the graph track in each Categories list entry as a full-width strip, 10 high, with a
 * #595959 background and a corner radius of 5. It applies to any view that has a ListView
 * ancestor, which must itself lie inside a Categories.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:45", "Categories ListView #Graph")]
[CssBody(@"height: 10px; margin: 5px 0; background: #595959; width: 100%; border-radius: 5px;")]
class CategoriesListViewGraphCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<ListView>(view);
        if (view is null) return false;

        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 10;
        view.Css.Width = 100.Percent();
        // The body's "margin: 5px 0" shorthand arrives here as a 0 and a 5, and every other
        // argument is left null.
        view.Css.Margin(null, 0, 5, null, null, null, null);
        view.Css.BackgroundColor = @"#595959";
        view.Css.BorderRadius = 5;

        return Task.CompletedTask;
    }
}
