/*
 * Sets white text at 9 pixels on a view under a chain of three ancestors, from the inside out: an
 * at-index-1 ChoiceButton, then a choice-row Row, then an AnswerQuestionChatChallengeCard. Matches
 * runs three upward searches, and each one starts where the one before it stopped.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Color: #FFFFFF, Font-Size: 9px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"AnswerQuestionChatChallengeCard Row.choice-row ChoiceButton.at-index-1 TextView")]
[CssBody(@"color: #FFFFFF; font-size: 9px;")]
class AnswerQuestionChatChallengeCardRowChoiceRowChoiceButtonAtIndex1TextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The search starts at the parent, so the view itself is never taken as the ChoiceButton.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is ChoiceButton && HasClass(view,"at-index-1")) break;
            view =view.parent;
        }
        // Stepping past the found button means the Row has to be a strict ancestor of it.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is Row && HasClass(view,"choice-row")) break;
            view =view.parent;
        }
        // The card must be above the matched Row.
        view = CssEngine.FindParentByType<AnswerQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (TextView) untypedView;
        view.Css.Font.Size = 9;
        view.Css.TextColor = "#FFFFFF";
        return Task.CompletedTask;
    }
}
