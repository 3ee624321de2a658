/*
 * Gives text marked known inside a Categories list the colour #32BDD2, the same value the KnownBar
 * graph segment uses. Matches requires a ListView ancestor with a Categories above it.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:51", "Categories ListView .known")]
[CssBody(@"color: #32BDD2;")]
class CategoriesListViewKnownCssRule : CssRule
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
        view.Css.TextColor = @"#32BDD2";

        return Task.CompletedTask;
    }
}
