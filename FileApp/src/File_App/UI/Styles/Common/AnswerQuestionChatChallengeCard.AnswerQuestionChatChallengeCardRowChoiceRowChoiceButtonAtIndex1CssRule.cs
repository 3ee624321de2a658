/*
 * Paints an at-index-1 ChoiceButton with a #32BDD2 background and white text. The button must be
 * under a Row with class choice-row, and an AnswerQuestionChatChallengeCard must enclose that Row.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Background: #32BDD2, Color: white</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:54", @"AnswerQuestionChatChallengeCard Row.choice-row ChoiceButton.at-index-1")]
[CssBody(@"background: #32BDD2; color: white;")]
class AnswerQuestionChatChallengeCardRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the view itself is tested for the ChoiceButton type and the at-index-1 class. The
        // Row search then begins at its parent.
        if (!(view is ChoiceButton) || !HasClass(view,"at-index-1")) return false;
        view = view.parent;
        // The loop climbs until it finds a choice-row Row. Running out of parents returns false.
        while (true)
        {
            if (view is null) return false;
            if (view is Row && HasClass(view,"choice-row")) break;
            view =view.parent;
        }
        // The card search starts at the found Row, so the card must sit above it.
        view = CssEngine.FindParentByType<AnswerQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    {
        // Matches has already required a ChoiceButton, so this cast holds for every view it
        // accepted.
        var view = (ChoiceButton) untypedView;
        
        view.Css.BackgroundColor = "#32BDD2";
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
