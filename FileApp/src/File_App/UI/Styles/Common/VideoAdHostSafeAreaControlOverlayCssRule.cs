/*
 * Places the ControlOverlay absolutely, 10 pixels from the top, with a height of 100,
 * right-aligned text and a stacking order of 3.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #ControlOverlay
/// position: absolute; z-index: 3; text-align: right; top: 10px; height: 100px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("", "VideoAdHost SafeArea #ControlOverlay")]
[CssBody("position: absolute; z-index: 3; text-align: right; top: 10px; height: 100px;")]
internal class VideoAdHostSafeAreaControlOverlayCssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Height = 100;
        view.Css.Absolute = true;
        // A z-index of 3 is above the TextOverlay's 2, so the controls draw over that text panel
        // where the two overlap.
        view.Css.ZIndex = 3;
        view.Css.TextAlignment = Alignment.Right;
        view.Css.Y = 10;
        return Task.CompletedTask;
    }
}
