/*
 * Gives a view under a SelectReminderTime a height of 50, font size 16 and a text alignment;
 * Matches needs only the ancestor type, not the view's own name or classes.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "SelectReminderTime #Title")]
[Zebble.Services.CssBody("height: 50px; text-align: center; vertical-align: middle; font-size: 16px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SelectReminderTimeTitleCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
   
        // A null from the type search means no SelectReminderTime encloses the view, so the rule
        // is skipped.
        view = CssEngine.FindParentByType<global::UI.Modules.SelectReminderTime>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.Height = 50;
        view.Css.Font.Size = 16;
        view.Css.TextAlignment = (Zebble.Alignment)5;
        view.Css.TextAlignment = (Zebble.Alignment)5;
        return Task.CompletedTask;
    }
}
