/*
 * Makes a ScrollView inside a SegmentedViews in the MyAccount body take its height from its
 * container. Matches finds a SegmentedViews, then a 'Body' whose direct parent is 'BodyScroller',
 * then a MyAccount page. It returns false on the first lookup that yields null, and Apply casts
 * the view to ScrollView.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body SegmentedViews ScrollView")]
    [CssBody("height: calc(\"Container\");")]
    class MyAccountBodyScrollerBodySegmentedViewsScrollViewCssRule : Zebble.Services.CssRule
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

public override Task Apply(View untypedView)
{
var view = (Zebble.ScrollView)untypedView;
// This pairs with the same Container setting on the SegmentedViews and its Content, so the height
// chain stays consistent from the segmented area down to this ScrollView.
view.Css.Height = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Container;
return Task.CompletedTask;
}
    }
}
