/*
 * Turns a Button's text white when some ancestor is a SelectReminderTime that has the active
 * class.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;


[Zebble.Services.CssSelector("App.UI/Styles/Settings.scss:52", "SelectReminderTime.active Button")]
[Zebble.Services.CssBody("color: white;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SelectReminderTimeActiveButtonCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Starting at the parent skips the button itself; the loop needs both the type and the
        // class on the same ancestor, and reaching the root yields null.
        view = view.parent;
        while (view != null)
        {
            if (view is SelectReminderTime && HasClass(view, "active")) break;
            view = view.parent!;
        }

        if (view == null) return false;
   
        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        var view = (Button)untypedView;
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
