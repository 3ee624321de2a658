/*
 * Styles a Button inside an EmptyCard with white text, a #32BDD2 background, uneven padding, a
 * 20-pixel top margin and a width that fits its content. The sibling rule EmptyCardButtonCssRule
 * centers it.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Color: white, Background-Color: #32BDD2, Padding: 14px 50px 10px 50px, Margin-Top: 20px, Width: calc("Content")</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:68", @"EmptyCard Button")]
[CssBody(@"color: white; background-color: #32BDD2; padding: 14px 50px 10px 50px; margin-top: 20px; width: calc(""Content"");")]
class EmptyCardButton_1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the EmptyCard ancestor is tested.
        view = CssEngine.FindParentByType<EmptyCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (Button) untypedView; view.Css.Width = Length.AutoStrategy.Content; { Stylesheet css = view.Css; css.Padding(top: 14, right: 50, bottom: 10, left: 50); }
        // This is the 20-pixel top margin from the CSS body.
        view.Css.Margin.Top = 20;
        view.Css.TextColor = Colors.White;
        view.Css.BackgroundColor = "#32BDD2";
        return Task.CompletedTask;
    }
}
