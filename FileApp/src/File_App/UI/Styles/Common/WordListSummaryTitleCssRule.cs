/*
 * Styles titles on the WordListSummary page with a font size of 30 and the colour #191919. Bottom
 * margin and bottom padding are both zeroed, so nothing below the title adds space. Matches needs
 * only a WordListSummary ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary .title")]
[CssBody(@"font-size: 30px; color: #191919; margin-bottom: 0px; padding-bottom: 0px;")]
class WordListSummaryTitleCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Font.Size = 30;
        view.Css.Padding.Bottom = 0;
        view.Css.Margin.Bottom = 0;
        view.Css.TextColor = @"#191919";

        return Task.CompletedTask;
    }
}
