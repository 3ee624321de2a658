/*
 * Centers the text of a DefinitionText that lies in a WordExample, inside a QuestionContainer,
 * inside a GivenSynonymPickWordChallengeCard.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>TextAlign: Center</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:57", @"GivenSynonymPickWordChallengeCard #QuestionContainer WordExample DefinitionText")]
[CssBody(@"text-align: center;")]
class GivenSynonymPickWordChallengeCardQuestionContainerWordExampleDefinitionTextCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The three lookups run from the inside out, and each later lookup starts from the earlier
        // result. That fixes the nesting order as WordExample, then QuestionContainer, then card.
        view = CssEngine.FindParentByType<WordExample>(view); if (view is null) return false;
        view = CssEngine.FindParentById(view, @"QuestionContainer"); if (view is null) return false;
        view = CssEngine.FindParentByType<GivenSynonymPickWordChallengeCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (DefinitionText) untypedView;
        view.Css.TextAlignment = Alignment.Middle;
        return Task.CompletedTask;
    }
}
