/*
 * Gives a goal view a #32BDD2 background while it is in the active pseudo state and sits inside a
 * GoalSetting page.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:66", "GoalSetting .goal:active")]
[Zebble.Services.CssBody("background: #32BDD2;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalActiveCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Class and state are checked on the view itself before walking up; the state test is case
        // sensitive, so "Active" does not match.
        if (!HasClass(view, "goal") || !view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) return false;

        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.BackgroundColor = (Zebble.Color)"#32BDD2";
        return Task.CompletedTask;
    }
}
