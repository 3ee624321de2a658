/*
 * Styles the dual-text wrappers in a Categories list, giving each a third of the available width
 * and a 5 top margin once Matches has found the enclosing ListView and Categories.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:49", "Categories ListView .dualTextWrapper")]
[CssBody(@"margin-top: 5px; width: 33%;")]
class CategoriesListViewDualTextWrapperCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<ListView>(view);
        if (view is null) return false;

        // The search starts from the ListView just found, so the Categories must enclose that
        // ListView, not merely the styled view.
        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Width = 33.Percent();
        view.Css.Margin.Top = 5;

        return Task.CompletedTask;
    }
}
