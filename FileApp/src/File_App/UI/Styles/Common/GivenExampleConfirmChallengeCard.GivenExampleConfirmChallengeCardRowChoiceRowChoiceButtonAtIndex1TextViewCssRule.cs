/*
 * Sets white text on a view nested, from the inside out, in an at-index-1 ChoiceButton, a
 * choice-row Row and a GivenExampleConfirmChallengeCard. Each of the three upward searches starts
 * where the previous one stopped.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Color: #FFFFFF</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"GivenExampleConfirmChallengeCard Row.choice-row ChoiceButton.at-index-1 TextView")]
[CssBody(@"color: #FFFFFF;")]
class GivenExampleConfirmChallengeCardRowChoiceRowChoiceButtonAtIndex1TextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The search starts at the parent, so the view itself is never the ChoiceButton.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is ChoiceButton && HasClass(view,"at-index-1")) break;
            view =view.parent;
        }
        // Stepping past the button makes the Row a strict ancestor of it. A missing Row returns
        // false.
        view = view.parent;
        while (true)
        {
            if (view is null) return false;
            if (view is Row && HasClass(view,"choice-row")) break;
            view =view.parent;
        }
        // The card must enclose the found Row.
        view = CssEngine.FindParentByType<GivenExampleConfirmChallengeCard>(view); if (view is null) return false;
        return true;
    }

    /// <summary>
    /// Matches does not check the view's type, so a non-TextView makes this cast throw.
    /// </summary>
    public override Task Apply(View untypedView) { var view = (TextView) untypedView;
        view.Css.TextColor = "#FFFFFF";
        return Task.CompletedTask;
    }
}
