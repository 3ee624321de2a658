/*
 * Gives a view a 65-pixel height when it lies inside a ContentContainer that an
 * AskQuestionChatChallengeCard encloses. Matches checks the ancestors, and Apply writes the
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
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:54", @"AskQuestionChatChallengeCard #ContentContainer #ChoicesContainer")]
[CssBody(@"height: 65px;")]
class AskQuestionChatChallengeCardContentContainerChoicesContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The card search begins at the container that was found, so the card must be above the
        // container. A null result from either lookup means no match.
        view = CssEngine.FindParentById(view, @"ContentContainer"); if (view is null) return false;
        view = CssEngine.FindParentByType<AskQuestionChatChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View view)
    {
        // This is the 65px from the CSS body.
        view.Css.Height = 65;
        return Task.CompletedTask;
    }
}
