/*
 * Styles buttons on the WordListSummary page as full-width white panels with a padding of 10 and a
 * corner radius of 12. Matches accepts a view whenever it finds a WordListSummary ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:56", "WordListSummary .button")]
[CssBody(@"border-radius: 12px; padding: 10px; width: 100%; background: white;")]
class WordListSummaryButtonCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Width = 100.Percent();
        // Only the first argument is given, carrying the single-value "padding: 10px".
        view.Css.Padding(10, null, null, null, null, null, null);
        view.Css.BorderRadius = 12;
        view.Css.BackgroundColor = Colors.White;

        return Task.CompletedTask;
    }
}
