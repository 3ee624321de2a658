/*
 * Turns text white on a view whose ancestor is an active SelectReminderTime; it matches like the
 * button rule but does not cast, so any view type is accepted.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;


[Zebble.Services.CssSelector("App.UI/Styles/Settings.scss:52", "SelectReminderTime.active #Title")]
[Zebble.Services.CssBody("color: white;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SelectReminderTimeActiveTitleCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The view itself is never tested, only its ancestors, up to the root where null ends the
        // search.
        view = view.parent;
        while (view != null)
        {
            if (view is SelectReminderTime && HasClass(view, "active")) break;
            view = view.parent!;
        }

        if (view == null) return false;
   
        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
