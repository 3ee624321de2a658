/*
 * Hides a view under a goal in a GoalSetting page by marking it ignored. Apply is async because
 * IgnoredAsync returns a task.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:68", "GoalSetting .goal .range")]
[Zebble.Services.CssBody("display: none;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalRangeCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = CssEngine.FindParentByCssClass(view, "goal");
        if (view == null) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override async Task Apply(Zebble.View view)
    {
        // Awaited so the returned task finishes only once the ignored flag has been applied.
        await view.Css.IgnoredAsync(true);
    }
}
