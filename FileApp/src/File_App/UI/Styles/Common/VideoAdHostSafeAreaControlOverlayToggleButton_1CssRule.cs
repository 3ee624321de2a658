/*
 * Adds 5 pixel padding on all sides, a 20 pixel top margin and a 20 pixel left offset to the
 * ControlOverlay ToggleButton.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #ControlOverlay #ToggleButton
/// padding: 5px; left: 20px; margin-top: 20px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:19", "VideoAdHost SafeArea #ControlOverlay #ToggleButton")]
[CssBody("padding: 5px; left: 20px; margin-top: 20px;")]
internal class VideoAdHostSafeAreaControlOverlayToggleButton_1CssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentById("ControlOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Padding(5);
        view.Css.Margin.Top = 20;
        // X carries the CSS left value and places the button 20 pixels from the left edge of the
        // absolutely positioned ControlOverlay.
        view.Css.X = 20;
        return Task.CompletedTask;
    }
}
