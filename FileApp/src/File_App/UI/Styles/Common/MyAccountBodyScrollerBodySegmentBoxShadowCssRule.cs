/*
 * Decides whether a view sits inside any Segment in the MyAccount body, the case the selector
 * pairs with visibility: hidden. Matches finds a Segment, then a 'Body' whose immediate parent is
 * 'BodyScroller', then a MyAccount page. The active-Segment rule pairs the same views with visible
 * instead.
 */
using Zebble;
using Zebble.Services;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body Segment BoxShadow")]
    [CssBody("visibility: hidden;")]
    class MyAccountBodyScrollerBodySegmentBoxShadowCssRule : Zebble.Services.CssRule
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
    }
}
