/*
 * Gives views under a SegmentedViews in the MyAccount body a container-based height. Matches
 * requires a SegmentedViews, then a 'Body' whose immediate parent is 'BodyScroller', then a
 * MyAccount page. Each lookup begins from the previous result, so the order follows the selector
 * from right to left.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body SegmentedViews #ViewsContainer")]
    [CssBody("height: calc(\"Container\");")]
    class MyAccountBodyScrollerBodySegmentedViewsViewsContainerCssRule : Zebble.Services.CssRule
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
// Apply needs no cast here, because Height is set through the Css of any View.
view.Css.Height = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Container;
return Task.CompletedTask;
}
    }
}
