/*
 * Makes a SegmentedViews in the MyAccount body take its height from its container. Matches accepts
 * the view when it finds a 'Body' whose immediate parent has Id 'BodyScroller' and then a
 * MyAccount page beyond it.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body SegmentedViews")]
    [CssBody("height: calc(\"Container\");")]
    class MyAccountBodyScrollerBodySegmentedViewsCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            view = view.parent;
            if (view is null) return false;
            // Comparing the Id of Body's parent, rather than searching, enforces the '>' in
            // '#BodyScroller > #Body'.
            if (view.Id !="BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View untypedView)
{
var view = (Zebble.SegmentedViews)untypedView;
view.Css.Height = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Container;
return Task.CompletedTask;
}
    }
}
