/*
 * Sets an 85-pixel height and turns off child clipping for Stacks with class 'discover-main-row'
 * in the MyAccount fixed container. Matches tests the view itself first, then looks for
 * 'FixedContainer' and a MyAccount page.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #FixedContainer Stack.discover-main-row")]
    [CssBody("height: 85px; ClipChildren: calc(\"false\");")]
    class MyAccountFixedContainerStackDiscoverMainRowCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            // Both the type test and the class test must pass, so a Stack without the class, or a
            // non-Stack with it, returns false.
            if (!(view is Zebble.Stack) || !CssRule.HasClass(view, "discover-main-row")) return false;
            view = CssEngine.FindParentById(view, "FixedContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View untypedView)
{
var view = (Zebble.Stack)untypedView;
view.Css.Height = (Zebble.Length.LengthRequest)85d;
// ClipChildren is set on the view itself, not through Css. With false, children may draw beyond
// the 85-pixel bounds.
view.ClipChildren  = false;
return Task.CompletedTask;
}
    }
}
