/*
 * Centers a TextView inside an EmptyCard horizontally through a left margin computed from the
 * view's width and its parent's width.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Margin-Left: calc("view.Width,view.Parent.Width,(vw,pw)=&gt;(pw-vw)/2")</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:65", @"EmptyCard TextView")]
[CssBody(@"margin-left: calc(""view.Width,view.Parent.Width,(vw,pw)=>(pw-vw)/2"");")]
class EmptyCardTextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the EmptyCard ancestor is checked.
        view = CssEngine.FindParentByType<EmptyCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The margin is (parent width - view width) / 2. For example, a parent of 300 and a text
        // of 120 give a margin of 90.
        var view = (TextView) untypedView; view.Css.Margin.Left = new Length.BindingLengthRequest(view.Width, view.Parent.Width, (vw, pw)=>(pw-vw)/2);
        return Task.CompletedTask;
    }
}
