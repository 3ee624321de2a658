/*
 * Sets the text alignment of a view under a goal inside a GoalSetting page; unlike the per-day
 * rule it leaves the colour alone.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("", "GoalSetting .goal .per-year")]
[Zebble.Services.CssBody("text-align: right;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalPerYearCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Goal ancestor first, then the page above it; if either is missing, the view is rejected.
        view = CssEngine.FindParentByCssClass(view, "goal");
        if (view == null) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.TextAlignment = (Zebble.Alignment)4;
        return Task.CompletedTask;
    }
}
