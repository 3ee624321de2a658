/*
 * Decides whether a view lies under an active Segment within the MyAccount body, the case the
 * selector pairs with visibility: visible. Matches climbs parents one at a time until it meets a
 * Segment whose pseudo-state holds the word 'active'. It then checks for a 'Body' directly under
 * 'BodyScroller' and for a MyAccount page.
 */
using Zebble;
using Zebble.Services;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body Segment:active BoxShadow")]
    [CssBody("visibility: visible;")]
    class MyAccountBodyScrollerBodySegmentActiveBoxShadowCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            // Starting at the parent means the view itself is never taken as the Segment.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // Whole-word, case-sensitive matching means a state such as 'active pressed'
                // matches, while 'inactive' or 'Active' does not.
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
    }
}
