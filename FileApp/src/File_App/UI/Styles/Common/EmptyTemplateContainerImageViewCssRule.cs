/*
 * Styles an ImageView under an empty-template-container as a 100 by 100 box with 20 margin and an
 * X bound to half the root width left beside it. Apply casts to ImageView, so only image views may
 * reach it.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:71", ".empty-template-container ImageView")]
[Zebble.Services.CssBody("height: 100px; width: 100px; left: calc(\"View.Root.Width, view.Width, (r, o) => (r - o) / 2\"); margin: 20px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class EmptyTemplateContainerImageViewCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = CssEngine.FindParentByCssClass(view, "empty-template-container");
        if (view == null) return false;
        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        var view = (ImageView)untypedView;
        view.Css.Height = 100;
        view.Css.Width = 100;
        view.Css.Margin(20);
        // With a root 400 wide and the image 100 wide, X is (400 - 100) / 2 = 150.
        view.Css.X = new Length.BindingLengthRequest(View.Root.Width, view.Width, (r, o) => (r - o) / 2);
        return Task.CompletedTask;
    }
}
