/*
 * Reduces the top padding of a view that carries both the empty-template-container and
 * smaller-area classes to a tenth of the root height.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:71", ".empty-template-container.smaller-area")]
[Zebble.Services.CssBody("padding-top: 10vh;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class EmptyTemplateContainerSmallerAreaCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Both classes must be on the view itself; a view with only one of them is rejected.
        if (!HasClass(view, "empty-template-container") || !HasClass(view, "smaller-area")) return false;
        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        // A root 800 high gives a top padding of 80.
        view.Css.Padding.Top = new Length.BindingLengthRequest(View.Root.Height, y => y * 0.1f);
        return Task.CompletedTask;
    }
}
