/*
 * Gives a view a 30-pixel height, a 10-pixel top margin and a 15-pixel corner radius. The view
 * must lie under a Row with class choice-row, and an AnswerQuestionChatChallengeCard must be above
 * that Row.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Height: 30px, Border-Radius: 15px, Margin-Top: 10px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:54", @"AnswerQuestionChatChallengeCard Row.choice-row ChoiceButton")]
[CssBody(@"border-radius: 15px; height: 30px; margin-top: 10px;")]
class AnswerQuestionChatChallengeCardRowChoiceRowChoiceButtonCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The Row search skips the view itself. It fails with false when the parent chain runs
        // out.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is Row && HasClass(view,"choice-row")) break;
            view =view.parent;
        }
        // The card search starts at the found Row.
        view = CssEngine.FindParentByType<AnswerQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    {
        // Matches does not check the type, so a view that is not a ChoiceButton makes this cast
        // throw.
        var view = (ChoiceButton) untypedView;
        
        view.Css.Height = 30;
        view.Css.Margin.Top = 10;
        // A radius of 15 is half the 30-pixel height, so the button's short ends come out fully
        // rounded.
        view.Css.BorderRadius = 15;
        return Task.CompletedTask;
    }
}
