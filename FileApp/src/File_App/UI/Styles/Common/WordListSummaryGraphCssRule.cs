/*
 * Styles the graph strip on the WordListSummary page as 25 high with a bottom margin of 15. Its
 * background is #595959, the same value the Categories list graph track uses. Matches needs only a
 * WordListSummary ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary #Graph")]
[CssBody(@"height: 25px; margin-bottom: 15px; background: #595959;")]
class WordListSummaryGraphCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 25;
        view.Css.Margin.Bottom = 15;
        view.Css.BackgroundColor = @"#595959";

        return Task.CompletedTask;
    }
}
