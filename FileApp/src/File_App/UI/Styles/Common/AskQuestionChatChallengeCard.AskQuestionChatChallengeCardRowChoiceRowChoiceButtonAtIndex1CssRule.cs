/*
 * Colors an at-index-1 ChoiceButton with a #32BDD2 background and white text. The button must sit
 * under a choice-row Row inside an AskQuestionChatChallengeCard.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Background: #32BDD2, Color: white</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:54", @"AskQuestionChatChallengeCard Row.choice-row ChoiceButton.at-index-1")]
[CssBody(@"background: #32BDD2; color: white;")]
class AskQuestionChatChallengeCardRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The view must itself be a ChoiceButton carrying at-index-1. Any other view is rejected
        // before the ancestor walk.
        if (!(view is ChoiceButton) || !HasClass(view,"at-index-1")) return false;
        view = view.parent;
        // The walk climbs from the parent to the first choice-row Row. If no such Row exists, it
        // returns false.
        while (true)
        {
            if (view is null) return false;
            if (view is Row && HasClass(view,"choice-row")) break;
            view =view.parent;
        }
        // The card has to enclose the Row that was found.
        view = CssEngine.FindParentByType<AskQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The type check in Matches makes this cast hold for accepted views.
        var view = (ChoiceButton) untypedView;
        
        view.Css.BackgroundColor = "#32BDD2";
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
