/*
 * Gives a view padding that scales with the root view's size instead of staying at fixed pixels.
 * Matches performs no check, so every view handed to Apply is styled.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("", ".empty-template-container")]
[Zebble.Services.CssBody("padding-top: 15vh; padding-left: 15vw; padding-right: 10vw;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class EmptyTemplateContainerCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        // A root 800 high gives 120 top padding; left and right padding take 0.15 and 0.1 of the
        // root width, recomputed as the root changes.
        view.Css.Padding.Top = new Length.BindingLengthRequest(View.Root.Height, y => y * 0.15f);
        view.Css.Padding.Left = new Length.BindingLengthRequest(View.Root.Width, x => x * 0.15f);
        view.Css.Padding.Right = new Length.BindingLengthRequest(View.Root.Width, x => x * 0.1f);
        return Task.CompletedTask;
    }
}
