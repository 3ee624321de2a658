/*
 * Stretches a TextView inside a CompletedCard to 100 percent width.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Width: 100%</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"CompletedCard TextView")]
[CssBody(@"width: 100%;")]
class CompletedCardTextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the CompletedCard ancestor is required.
        view = CssEngine.FindParentByType<CompletedCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (TextView) untypedView;
        view.Css.Width = 100.Percent();
        return Task.CompletedTask;
    }
}
