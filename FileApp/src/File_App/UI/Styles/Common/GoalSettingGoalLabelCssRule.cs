/*
 * Sizes a view under a goal in a GoalSetting page to 35 by 100 and sets its text alignment.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:61", "GoalSetting .goal .label")]
[Zebble.Services.CssBody("height: 35px; vertical-align: middle; text-align: left; width: 100px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalLabelCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The search runs in two steps: first up to a goal ancestor, then from that goal up to the
        // page, so the page must enclose the goal and not merely the label.
        view = CssEngine.FindParentByCssClass(view, "goal");
        if (view == null) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.Height = 35;
        view.Css.Width = 100;
        view.Css.TextAlignment = (Zebble.Alignment)3;
        view.Css.TextAlignment = (Zebble.Alignment)3;
        return Task.CompletedTask;
    }
}
