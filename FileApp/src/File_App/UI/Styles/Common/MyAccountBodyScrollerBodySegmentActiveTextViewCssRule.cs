/*
 * Turns a TextView under an active Segment in the MyAccount body into a tab with rounded top
 * corners, a white background and #52becc text. Matches walks up parent by parent to the nearest
 * active Segment and returns false if it reaches the root first. It then requires a 'Body'
 * directly under 'BodyScroller' and a MyAccount page.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body Segment:active TextView")]
    [CssBody("border-top-left-radius: 15px; border-top-right-radius: 15px; background: #fff; color: #52becc;")]
    class MyAccountBodyScrollerBodySegmentActiveTextViewCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // The loop breaks on the nearest active Segment, and any inactive Segment is
                // passed over while the climb continues.
                if (view is Zebble.Segment && view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) break;
                view = view.parent;
            }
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
// Only the two top corners get the 15 radius, and the bottom corners are left as they were.
view.Css.Border.RadiusTopLeft = 15f;
view.Css.Border.RadiusTopRight = 15f;
view.Css.BackgroundColor = (Zebble.Color)"#fff";
view.Css.TextColor = (Zebble.Color)"#52becc";
return Task.CompletedTask;
}
    }
}
