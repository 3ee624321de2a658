/*
 * Colours text views inside WordListSummary buttons that carry both the button and unknownButton
 * classes with #333333. Matches climbs to that button first and then looks for the page above it.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "WordListSummary .button.unknownButton TextView")]
[CssBody(@"color: #333333;")]
class WordListSummaryButtonUnknownButtonTextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = view.parent;

        while (true)
        {
            if (view is null) return false;
            // Both classes must be on the same ancestor. One ancestor with only button and another
            // with only unknownButton does not match, and running out of parents returns false.
            if (HasClass(view, "button") && HasClass(view, "unknownButton")) break;

            view = view.parent;
        }

        // The search starts from the button just found, so the WordListSummary must enclose that
        // button.
        view = CssEngine.FindParentByType<WordListSummary>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = ((TextView)untypedView);
        view.Css.TextColor = @"#333333";

        return Task.CompletedTask;
    }
}
