/*
 * Gives a view inside a GoalSetting page padding 10, margins, a transparent background and a
 * 1-wide #595959 border with radius 12.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:61", "GoalSetting .goal")]
[Zebble.Services.CssBody("background: transparent; margin: 10px 15px 0 15px; padding: 10px; border: 1px solid #595959; border-radius: 12px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
   
        // Only the GoalSetting ancestor is checked; the goal class is not tested here, so any view
        // passed in under that page gets this look.
        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.Padding(10);
        view.Css.Margin(null, null, null, 10, 15, 0, 15);
        view.Css.BackgroundColor = Colors.Transparent;
        view.Css.Border = new Border(1, (Zebble.Color)"#595959");
        view.Css.BorderRadius = 12;
        return Task.CompletedTask;
    }
}
