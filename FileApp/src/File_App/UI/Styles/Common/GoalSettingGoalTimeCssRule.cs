/*
 * Hides a view lying under a goal within a GoalSetting page; its matching and hiding are the same
 * as the range rule's, differing only in the selector it is registered for.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:68", "GoalSetting .goal .time")]
[Zebble.Services.CssBody("display: none;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalTimeCssRule : CssRule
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
        // Awaiting keeps Apply from reporting completion before the view is ignored.
        await view.Css.IgnoredAsync(true);
    }
}
