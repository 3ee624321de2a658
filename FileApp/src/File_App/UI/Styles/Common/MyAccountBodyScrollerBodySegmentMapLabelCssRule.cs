/*
 * Removes the right margin of views under a Segment in the MyAccount body. Matches requires, in
 * order, a Segment, a 'Body' whose direct parent has Id 'BodyScroller', and a MyAccount page. It
 * returns false as soon as one lookup fails.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body Segment #MapLabel")]
    [CssBody("margin-right: 0;")]
    class MyAccountBodyScrollerBodySegmentMapLabelCssRule : Zebble.Services.CssRule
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

public override Task Apply(View view)
{
// Only the right side changes, so the top, bottom and left margins keep whatever other rules set.
view.Css.Margin.Right = (Zebble.Length.LengthRequest)0;
return Task.CompletedTask;
}
    }
}
