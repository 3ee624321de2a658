/*
 * Centers a Button inside an EmptyCard horizontally by setting its left margin from its own width
 * and its parent's width. EmptyCardButton_1CssRule gives the same selector its padding, colors and
 * Content width.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Margin-Left: calc("view.Width,view.Parent.Width,(vw,pw)=&gt;(pw-vw)/2")</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:65", @"EmptyCard Button")]
[CssBody(@"margin-left: calc(""view.Width,view.Parent.Width,(vw,pw)=>(pw-vw)/2"");")]
class EmptyCardButtonCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Any view with an EmptyCard ancestor matches.
        view = CssEngine.FindParentByType<EmptyCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The margin is half the unused width. For example, a parent width of 360 and a button
        // width of 200 give (360 - 200) / 2 = 80.
        var view = (Button) untypedView; view.Css.Margin.Left = new Length.BindingLengthRequest(view.Width, view.Parent.Width, (vw, pw)=>(pw-vw)/2);
        return Task.CompletedTask;
    }
}
