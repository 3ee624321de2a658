/*
 * Gives a view that has an AudioSpellingChallengeCard above it the Container-strategy height.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Height: calc("Container")</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"AudioSpellingChallengeCard #QuestionContainer")]
[CssBody(@"height: calc(""Container"");")]
class AudioSpellingChallengeCardQuestionContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The card may be at any depth. Without it, the result is null and the view is rejected.
        view = CssEngine.FindParentByType<AudioSpellingChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View view)
    {
        // This is the height: calc("Container") from the CSS body.
        view.Css.Height = Length.AutoStrategy.Container;
        return Task.CompletedTask;
    }
}
