/*
 * Colours text marked uncertain inside a Categories list with #D9DDED. Matches requires a ListView
 * ancestor and then a Categories above it before Apply sets the colour.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:51", "Categories ListView .uncertain")]
[CssBody(@"color: #D9DDED;")]
class CategoriesListViewUncertainCssRule : CssRule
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
        view.Css.TextColor = @"#D9DDED";

        return Task.CompletedTask;
    }
}
