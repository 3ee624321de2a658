/*
 * Raises matched views in the MyAccount body above their siblings and paints them with the shared
 * BackgroundBottom color. Matches accepts a view when it finds a 'Body' with 'BodyScroller' as its
 * immediate parent and then an enclosing MyAccount page.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body #SegmentsContainer")]
    [CssBody("z-index: 100000; background-color: calc(\"Domain.SolverioColors.BackgroundBottom\");")]
    class MyAccountBodyScrollerBodySegmentsContainerCssRule : Zebble.Services.CssRule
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
// 100000 ranks far above the z-index of 10 used by the segments cover rule in the same body.
view.Css.ZIndex = 100000;
view.Css.BackgroundColor = Domain.SolverioColors.BackgroundBottom;
return Task.CompletedTask;
}
    }
}
