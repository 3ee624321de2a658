/*
 * Stretches a view under a SelectReminderTime to full width with a height of a tenth of the device
 * screen, a bottom margin of 10 and a background image alignment.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "SelectReminderTime #Icon")]
[Zebble.Services.CssBody("width: 100%; height: calc(\"Zebble.Device.Screen.Height * 0.1\"); background-position: center; margin-bottom: 10px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SelectReminderTimeIconCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
   
        view = CssEngine.FindParentByType<global::UI.Modules.SelectReminderTime>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        // The height is bound through a lambda that reads the screen height, so a 700-high screen
        // gives 70.
        view.Css.Height = new Length.BindingLengthRequest(() => Zebble.Device.Screen.Height * 0.1);
        view.Css.Width = 100.Percent();
        view.Css.Margin.Bottom = 10;
        view.Css.BackgroundImageAlignment = (Zebble.Alignment)5;
        return Task.CompletedTask;
    }
}
