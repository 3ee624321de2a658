/*
 * Gives a white background to a Stack that sits directly inside a ScrollView in the MyAccount
 * body. Matches first checks that the immediate parent is a ScrollView. From there it finds
 * 'Body', requires 'BodyScroller' as Body's own parent, and finally requires a MyAccount page.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body ScrollView > Stack")]
    [CssBody("background: #fff;")]
    class MyAccountBodyScrollerBodyScrollViewStackCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            // Only the immediate parent is examined, which matches the '>' between ScrollView and
            // Stack, so a Stack nested deeper under a ScrollView is rejected.
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.ScrollView)) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            view = view.parent;
            if (view is null) return false;
            if (view.Id !="BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View untypedView)
{
var view = (Zebble.Stack)untypedView;
view.Css.BackgroundColor = (Zebble.Color)"#fff";
return Task.CompletedTask;
}
    }
}
