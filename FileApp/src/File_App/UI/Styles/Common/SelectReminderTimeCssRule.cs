/*
 * Gives a SelectReminderTime padding 7, a top margin of 5 and a white background.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;


[Zebble.Services.CssSelector("App.UI/Styles/Settings.scss:47", "SelectReminderTime")]
[Zebble.Services.CssBody("background: white; padding: 7px; margin-top: 5px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SelectReminderTimeCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        // Matches always returns true, so this cast is the only type check; a view of another type
        // reaching Apply throws InvalidCastException.
        var view = (SelectReminderTime)untypedView;
        view.Css.Padding(7);
        view.Css.Margin.Top = 5;
        view.Css.BackgroundColor = Colors.White;
        return Task.CompletedTask;
    }
}
