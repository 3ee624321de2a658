/*
 * Makes the Content view of a SegmentedViews in the MyAccount body take its height from its
 * container. Matches finds a SegmentedViews, then a 'Body' whose direct parent is 'BodyScroller',
 * then a MyAccount page. Apply casts the view to Content and sets the height strategy.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body SegmentedViews Content")]
    [CssBody("height: calc(\"Container\");")]
    class MyAccountBodyScrollerBodySegmentedViewsContentCssRule : Zebble.Services.CssRule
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
var view = (Zebble.Content)untypedView;
// AutoStartegy.Container is the translation of calc("Container"). The SegmentedViews, ScrollView
// and ViewsContainer rules use the same value, so the whole chain shares one sizing mode.
view.Css.Height = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Container;
return Task.CompletedTask;
}
    }
}
