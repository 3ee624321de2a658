/*
 * Makes the background transparent for a view that has a GivenWordPickDefinitionChallengeCard
 * above it.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Background-Color: transparent</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:57", @"GivenWordPickDefinitionChallengeCard #QuestionContainer")]
[CssBody(@"background-color: transparent;")]
class GivenWordPickDefinitionChallengeCardQuestionContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the card ancestor is checked, and a null result rejects the view.
        view = CssEngine.FindParentByType<GivenWordPickDefinitionChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View view)
    {
        // Colors.Transparent is the background-color: transparent from the CSS body.
        view.Css.BackgroundColor = Colors.Transparent;
        return Task.CompletedTask;
    }
}
