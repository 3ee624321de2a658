/*
 * Styles description text on the WordListSummary page as centred text with a font size of 15 and a
 * bottom padding of 15. It is drawn at 0.8 opacity, which means 80% visible. Matches requires only
 * a WordListSummary ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary .description")]
[CssBody(@"text-align: center; padding-bottom: 15px; font-size: 15px; opacity: 0.8;")]
class WordListSummaryDescriptionCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Font.Size = 15;
        view.Css.Padding.Bottom = 15;
        view.Css.TextAlignment = Alignment.Center;
        view.Css.Opacity = 0.8f;

        return Task.CompletedTask;
    }
}
