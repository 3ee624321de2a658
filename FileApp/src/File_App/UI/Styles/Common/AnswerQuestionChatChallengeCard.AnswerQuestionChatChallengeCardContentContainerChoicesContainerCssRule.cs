/*
 * Gives a view a 65-pixel height when it lies inside a ContentContainer that an
 * AnswerQuestionChatChallengeCard encloses. Matches checks those ancestors, and Apply writes the
 * height.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Height: 65px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:54", @"AnswerQuestionChatChallengeCard #ContentContainer #ChoicesContainer")]
[CssBody(@"height: 65px;")]
class AnswerQuestionChatChallengeCardContentContainerChoicesContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The card search starts from the ContentContainer that was found, so the card must
        // enclose that container. Either lookup returning null rejects the view.
        view = CssEngine.FindParentById(view, @"ContentContainer"); if (view is null) return false;
        view = CssEngine.FindParentByType<AnswerQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View view)
    {
        // Height 65 comes from the CSS body height: 65px.
        view.Css.Height = 65;
        return Task.CompletedTask;
    }
}
