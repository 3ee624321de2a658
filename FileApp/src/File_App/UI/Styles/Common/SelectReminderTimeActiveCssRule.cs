/*
 * Highlights a SelectReminderTime that has the active class with a #9DD5DD background and a 1-wide
 * #32BDD2 border.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;


[Zebble.Services.CssSelector("App.UI/Styles/Settings.scss:50", "SelectReminderTime.active")]
[Zebble.Services.CssBody("background: #9DD5DD; border: 1px solid #32BDD2;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SelectReminderTimeActiveCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Both the type and the class are tested on the view itself, which also keeps the cast in
        // Apply from failing for other view types.
        if (!(view is SelectReminderTime) || !HasClass(view, "active")) return false;

        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        var view = (SelectReminderTime)untypedView;
        view.Css.BackgroundColor = (Zebble.Color)"#9DD5DD";
        view.Css.Border = new Border(1, (Zebble.Color)"#32BDD2");
        return Task.CompletedTask;
    }
}
