/*
 * Sizes icons on a Categories page as fixed 70 by 70 boxes with a 25 left margin and a 10 top
 * margin. Matches accepts a view when a Categories ancestor is found, and Apply then sets these
 * values directly on the view's Css.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Categories .icon")]
[CssBody(@"width: 70px; height: 70px; margin-left: 25px; margin-top: 10px;")]
class CategoriesIconCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 70;
        view.Css.Width = 70;
        view.Css.Margin.Left = 25;
        view.Css.Margin.Top = 10;

        // All the work is done synchronously, so an already completed task is returned.
        return Task.CompletedTask;
    }
}
