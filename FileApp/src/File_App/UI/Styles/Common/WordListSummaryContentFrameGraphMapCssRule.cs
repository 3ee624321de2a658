/*
 * Makes the GraphMap element on the WordListSummary page take the width of its container,
 * expressing calc("Container") as Length.AutoStrategy.Container. Matches needs a ContentFrame
 * ancestor inside a WordListSummary.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "WordListSummary ContentFrame #GraphMap")]
[CssBody(@"width: calc(""Container"");")]
class WordListSummaryContentFrameGraphMapCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The ContentFrame is found first and the WordListSummary is searched for above it, so the
        // frame must sit inside the page.
        view = CssEngine.FindParentByType<ContentFrame>(view);
        if (view is null) return false;
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Width = Length.AutoStrategy.Container;

        return Task.CompletedTask;
    }
}
