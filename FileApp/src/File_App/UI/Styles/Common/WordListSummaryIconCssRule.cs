/*
 * Positions icons on the WordListSummary page: every margin is zero except the bottom, which is
 * 10, and the background image is centred. Matches needs only a WordListSummary ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary .icon")]
[CssBody(@"margin-top: 0; margin-bottom: 10px; margin-right: 0; margin-left: 0; background-position: center;")]
class WordListSummaryIconCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        // Each side is set on its own, so the result is top 0, right 0, bottom 10 and left 0.
        view.Css.Margin.Top = 0;
        view.Css.Margin.Bottom = 10;
        view.Css.Margin.Right = 0;
        view.Css.Margin.Left = 0;
        view.Css.BackgroundImageAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}
