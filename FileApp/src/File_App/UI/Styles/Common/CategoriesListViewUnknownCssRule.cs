/*
 * Colours text marked unknown inside a Categories list with #AE24F6. Matches requires a ListView
 * ancestor and then a Categories above it before Apply sets the colour.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:51", "Categories ListView .unknown")]
[CssBody(@"color: #AE24F6;")]
class CategoriesListViewUnknownCssRule : CssRule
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
        view.Css.TextColor = @"#AE24F6";

        return Task.CompletedTask;
    }
}
