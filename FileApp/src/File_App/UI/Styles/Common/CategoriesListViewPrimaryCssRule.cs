/*
 * Sets a font size of 17 on primary text inside a Categories list. The size is applied only when a
 * ListView is found with a Categories above it; otherwise Matches returns false.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:49", "Categories ListView .primary")]
[CssBody(@"font-size: 17px;")]
class CategoriesListViewPrimaryCssRule : CssRule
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
        view.Css.Font.Size = 17;

        return Task.CompletedTask;
    }
}
