/*
 * Gives views inside a SegmentedViews in the MyAccount body 17-point, left-aligned text with 20
 * above and 10 below. Matches requires a SegmentedViews, then a 'Body' directly under
 * 'BodyScroller', then a MyAccount page, and each lookup begins from the previous result.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body SegmentedViews .ranges-title")]
    [CssBody("font-size: 17px; text-align: left; margin: 20px 0 10px 0;")]
    class MyAccountBodyScrollerBodySegmentedViewsRangesTitleCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.SegmentedViews>(view);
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

public override Task Apply(View view)
{
view.Css.Font.Size = 17f;
// The named arguments follow the CSS 'margin: 20px 0 10px 0' in top, right, bottom, left order.
view.Css.Margin(top: 20, right: 0, bottom: 10, left: 0);
view.Css.TextAlignment = Zebble.Alignment.Left;
return Task.CompletedTask;
}
    }
}
