/*
 * Adds 10-pixel padding, white text and a #32BDD2 background to a Button inside a CompletedCard.
 * CompletedCardButtonCssRule sets the width for the same selector.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Color: white, Background-Color: #32BDD2, Padding: 10px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:65", @"CompletedCard Button")]
[CssBody(@"color: white; background-color: #32BDD2; padding: 10px;")]
class CompletedCardButton_1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Any view with a CompletedCard ancestor matches.
        view = CssEngine.FindParentByType<CompletedCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (Button) untypedView;
        view.Css.Padding(all: 10);
        view.Css.TextColor = Colors.White;
        view.Css.BackgroundColor = "#32BDD2";
        return Task.CompletedTask;
    }
}
