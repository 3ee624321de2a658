/*
 * Turns text white for a TextView whose ancestor is an active goal inside a GoalSetting page.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:67", "GoalSetting .goal:active TextView")]
[Zebble.Services.CssBody("color: white;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class GoalSettingGoalActiveTextViewCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The walk starts at the parent, so the TextView's own classes never count; it stops at
        // the first ancestor with both the goal class and the active state, and ends with null
        // past the root.
        view = view.parent;
        while (view != null)
        {
            if (HasClass(view, "goal") && view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) break;
            view = view.parent!;
        }

        if (view == null) return false;
   
        // The page search begins at the matched goal, so the GoalSetting page must enclose that
        // goal.
        view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        var view = (TextView)untypedView;
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
