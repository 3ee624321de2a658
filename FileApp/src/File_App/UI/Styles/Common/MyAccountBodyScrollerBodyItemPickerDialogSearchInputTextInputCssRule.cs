/*
 * Makes the text input inside an ItemPicker's search dialog black on the MyAccount page. Matches
 * reads the selector from right to left. It looks for a SearchInput, then an ItemPicker.Dialog,
 * then a 'Body' whose direct parent is 'BodyScroller', then a MyAccount page, and returns false as
 * soon as any step fails.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body ItemPicker-Dialog SearchInput TextInput")]
    [CssBody("color: black;")]
    class MyAccountBodyScrollerBodyItemPickerDialogSearchInputTextInputCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.SearchInput>(view);
            if (view is null) return false;
            // Each lookup starts from the view found by the previous step, so the order of these
            // checks mirrors the selector read backwards.
            view = CssEngine.FindParentByType<Zebble.ItemPicker.Dialog>(view);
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
var view = (Zebble.TextInput)untypedView;
view.Css.TextColor = Zebble.Colors.Black;
return Task.CompletedTask;
}
    }
}
