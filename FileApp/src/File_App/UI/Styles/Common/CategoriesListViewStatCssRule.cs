/*
 * Lays out stat labels in a Categories list as full-width rows 18 high with centred text. Matches
 * accepts a view once it finds a ListView ancestor and a Categories above that ListView.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Categories ListView .stat")]
[CssBody(@"height: 18px; width: 100%; text-align: center; vertical-align: middle;")]
class CategoriesListViewStatCssRule : CssRule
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
        // The height is a fixed 18, while the width follows the parent at 100%.
        view.Css.Height = 18;
        view.Css.Width = 100.Percent();
        view.Css.TextAlignment = Alignment.Center;
        view.Css.TextAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}
