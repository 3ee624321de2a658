/*
 * Lets text views inside a Categories list wrap across lines, expressing the body's white-space:
 * pre-wrap through the WrapText flag. Matches requires a ListView within a Categories.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Categories ListView TextView")]
[CssBody(@"white-space: pre-wrap;")]
class CategoriesListViewTextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<ListView>(view);
        if (view is null) return false;

        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The cast throws InvalidCastException if the matched view is not a TextView.
        var view = ((TextView)untypedView);
        view.Css.WrapText = true;

        return Task.CompletedTask;
    }
}
