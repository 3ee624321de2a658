/*
 * Sets the Container-strategy height on a view that has an AudioDefinitionChallengeCard above it.
 * It shares its selector with the rule that makes the background transparent.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Height: calc("Container")</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"AudioDefinitionChallengeCard #QuestionContainer")]
[CssBody(@"height: calc(""Container"");")]
class AudioDefinitionChallengeCardQuestionContainer_1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Matching needs only the card ancestor.
        view = CssEngine.FindParentByType<AudioDefinitionChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View view)
    {
        // Length.AutoStrategy.Container is how height: calc("Container") is expressed.
        view.Css.Height = Length.AutoStrategy.Container;
        return Task.CompletedTask;
    }
}
