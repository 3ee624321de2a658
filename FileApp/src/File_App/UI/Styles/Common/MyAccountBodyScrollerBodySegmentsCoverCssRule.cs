/*
 * Places a 20-pixel strip, absolutely positioned, across the full width of its parent at the
 * parent's bottom edge in the MyAccount body. Matches accepts the view when a 'Body' has
 * 'BodyScroller' as its immediate parent and a MyAccount page lies beyond it.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body #SegmentsCover")]
    [CssBody("position: absolute; width: 100%; height: 20px; z-index: 10; left: 0; top: calc(\"view.Parent.Height, h => h\");")]
    class MyAccountBodyScrollerBodySegmentsCoverCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            view = view.parent;
            if (view is null) return false;
            if (view.Id !="BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View view)
{
view.Css.Height = (Zebble.Length.LengthRequest)20d;
view.Css.Width = (Zebble.Length.LengthRequest)100.Percent();
view.Css.Absolute = true;
view.Css.ZIndex = 10;
view.Css.X = (Zebble.Length.LengthRequest)0;
// Y is bound to the parent's Height with an identity mapping. For a parent 300 high, the strip's
// top sits at 300, which is exactly the parent's bottom edge.
view.Css.Y = (Zebble.Length.LengthRequest)new Length.BindingLengthRequest(view.Parent.Height, h => h);
return Task.CompletedTask;
}
    }
}
