/*
 * Turns a view inside a QuestionContainer of an AudioDefinitionChallengeCard into a centered play
 * icon. It gets 12-pixel padding on every side, a height from the Container strategy, and the
 * white play2.png image as its background.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Background-Image: url("/Images/Icons/white/play2.png"), Background-Position: center, Height: calc("Container"), Padding: 12px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:61", @"AudioDefinitionChallengeCard #QuestionContainer #PrimaryQuestion")]
[CssBody(@"background-image: url(""/Images/Icons/white/play2.png""); background-position: center; height: calc(""Container""); padding: 12px;")]
class AudioDefinitionChallengeCardQuestionContainerPrimaryQuestionCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The card search starts from the found QuestionContainer, so the card must enclose that
        // container.
        view = CssEngine.FindParentById(view, @"QuestionContainer"); if (view is null) return false;
        view = CssEngine.FindParentByType<AudioDefinitionChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View view)
    { Stylesheet css = view.Css; css.Padding(all: 12);
        // Length.AutoStrategy.Container is the calc("Container") height from the CSS body.
        view.Css.Height = Length.AutoStrategy.Container;
        // Alignment.Middle carries background-position: center.
        view.Css.BackgroundImageAlignment = Alignment.Middle;
        view.Css.BackgroundImagePath = "/Images/Icons/white/play2.png";
        return Task.CompletedTask;
    }
}
