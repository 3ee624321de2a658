/*
 * Fixes the height of a view inside an ItemPicker on the MyAccount page at 31 pixels. Matches
 * requires an ItemPicker, then a 'Body' whose immediate parent is 'BodyScroller', then a MyAccount
 * page. Each lookup starts from the result of the step before.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body ItemPicker #Label")]
    [CssBody("height: 31px;")]
    class MyAccountBodyScrollerBodyItemPickerLabelCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.ItemPicker>(view);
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
// 31 fits inside the 40-pixel height that the ItemPicker rule for the same page sets.
view.Css.Height = (Zebble.Length.LengthRequest)31d;
return Task.CompletedTask;
}
    }
}
