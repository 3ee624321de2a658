/*
 * Colours and aligns the text of a view lying under a goal that is itself inside a GoalSetting
 * page.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:61", "GoalSetting .goal .per-day")]
[Zebble.Services.CssBody("color: #32BDD2; text-align: right;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalPerDayCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // A null from either lookup ends the match; the page search starts from the found goal, so
        // the page must be the goal's ancestor.
        view = CssEngine.FindParentByCssClass(view, "goal");
        if (view == null) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.TextColor = (Zebble.Color)"#32BDD2";
        view.Css.TextAlignment = (Zebble.Alignment)4;
        return Task.CompletedTask;
    }
}
