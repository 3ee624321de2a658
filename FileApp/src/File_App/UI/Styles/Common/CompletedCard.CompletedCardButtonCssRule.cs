/*
 * Stretches a Button inside a CompletedCard to the full width of its container. Another rule with
 * this selector adds the padding and colors.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Width: 100%</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"CompletedCard Button")]
[CssBody(@"width: 100%;")]
class CompletedCardButtonCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the CompletedCard ancestor is checked.
        view = CssEngine.FindParentByType<CompletedCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (Button) untypedView;
        view.Css.Width = 100.Percent();
        return Task.CompletedTask;
    }
}
