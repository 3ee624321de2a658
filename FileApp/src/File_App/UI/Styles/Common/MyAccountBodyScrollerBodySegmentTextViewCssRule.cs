/*
 * Pads and spaces each TextView inside a Segment in the MyAccount body and gives it the shared
 * BackgroundBottom color. Matches finds a Segment, then a 'Body' with 'BodyScroller' as its
 * immediate parent, then a MyAccount page.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body Segment TextView")]
    [CssBody("padding: 10px; background-color: calc(\"Domain.SolverioColors.BackgroundBottom\"); margin: 0 15px;")]
    class MyAccountBodyScrollerBodySegmentTextViewCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Segment>(view);
            if (view is null) return false;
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
var view = (Zebble.TextView)untypedView;
view.Css.Padding(10);
// Corresponds to the CSS 'margin: 0 15px', which means no vertical margin and 15 on left and
// right.
view.Css.Margin(null, 15, 0);
// The color is read from Domain each time Apply runs.
view.Css.BackgroundColor = Domain.SolverioColors.BackgroundBottom;
return Task.CompletedTask;
}
    }
}
