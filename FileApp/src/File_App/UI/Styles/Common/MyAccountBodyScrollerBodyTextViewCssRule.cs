/*
 * Centers the text of each TextView in the MyAccount body. Matches needs a 'Body' whose immediate
 * parent has Id 'BodyScroller', and then a MyAccount page. Apply casts the view to TextView before
 * setting the alignment.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body TextView")]
    [CssBody("text-align: center;")]
    class MyAccountBodyScrollerBodyTextViewCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            // This single parent step checks that 'Body' is a direct child of 'BodyScroller'.
            view = view.parent;
            if (view is null) return false;
            if (view.Id !="BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View untypedView)
{
var view = (Zebble.TextView)untypedView;
view.Css.TextAlignment = Zebble.Alignment.Center;
return Task.CompletedTask;
}
    }
}
