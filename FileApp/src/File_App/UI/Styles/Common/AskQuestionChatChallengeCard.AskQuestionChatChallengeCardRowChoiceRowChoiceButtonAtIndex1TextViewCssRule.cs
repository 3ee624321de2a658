/*
 * Sets white text at 9 pixels on a view with this ancestor chain, from the inside out: an
 * at-index-1 ChoiceButton, a choice-row Row, and an AskQuestionChatChallengeCard. Matches runs
 * three upward searches, and each one resumes from the previous hit.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Color: #FFFFFF, Font-Size: 9px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"AskQuestionChatChallengeCard Row.choice-row ChoiceButton.at-index-1 TextView")]
[CssBody(@"color: #FFFFFF; font-size: 9px;")]
class AskQuestionChatChallengeCardRowChoiceRowChoiceButtonAtIndex1TextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Starting at the parent keeps the view itself from counting as the ChoiceButton.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is ChoiceButton && HasClass(view,"at-index-1")) break;
            view =view.parent;
        }
        // Moving past the button makes the Row a strict ancestor of it.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is Row && HasClass(view,"choice-row")) break;
            view =view.parent;
        }
        // The card lookup starts at the Row.
        view = CssEngine.FindParentByType<AskQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (TextView) untypedView;
        view.Css.Font.Size = 9;
        view.Css.TextColor = "#FFFFFF";
        return Task.CompletedTask;
    }
}
