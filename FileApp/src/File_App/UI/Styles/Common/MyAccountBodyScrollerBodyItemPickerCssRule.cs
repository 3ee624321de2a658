/*
 * Styles ItemPicker controls on the MyAccount page as bordered, left-aligned 40-pixel boxes.
 * Matches works outward from the view. It finds a 'Body' view, requires that view's immediate
 * parent to have Id 'BodyScroller', and then requires a MyAccount page further out. Apply casts to
 * ItemPicker and sets the CSS values.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body ItemPicker")]
    [CssBody("padding: 3px 5px; border: 1px solid #aaa; border-radius: 5px; height: 40px; margin-top: 5px; vertical-align: middle; text-align: left;")]
    class MyAccountBodyScrollerBodyItemPickerCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            // Taking one parent step instead of searching is what enforces the '>' child
            // combinator, so a 'Body' nested deeper inside BodyScroller fails here.
            view = view.parent;
            if (view is null) return false;
            if (view.Id !="BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View untypedView)
{
var view = (Zebble.ItemPicker)untypedView;
view.Css.Height = (Zebble.Length.LengthRequest)40d;
// Corresponds to the CSS 'padding: 3px 5px', which puts 3 on top and bottom and 5 on left and
// right.
view.Css.Padding(null, 5, 3);
view.Css.Margin.Top = (Zebble.Length.LengthRequest)5;
view.Css.Border = new Zebble.Border(1f, (Zebble.Color)"#aaa");
view.Css.Border.Radius = 5f;
view.Css.TextAlignment = Zebble.Alignment.Left;
view.Css.TextAlignment = Zebble.Alignment.Left;
return Task.CompletedTask;
}
    }
}
