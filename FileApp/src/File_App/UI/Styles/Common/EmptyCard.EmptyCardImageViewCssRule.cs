/*
 * Fixes an ImageView inside an EmptyCard at 230 by 230 pixels.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using global::UI.Modules;

/// <summary>Width: 230px, Height: 230px</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Popup.scss:2", @"EmptyCard ImageView")]
[CssBody(@"width: 230px; height: 230px;")]
class EmptyCardImageViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The view matches once an EmptyCard lies above it.
        view = CssEngine.FindParentByType<EmptyCard>(view); if (view is null) return false;
        return true;
    }

    public override Task Apply(View untypedView)
    { var view = (ImageView) untypedView;
        view.Css.Height = 230;
        view.Css.Width = 230;
        return Task.CompletedTask;
    }
}
