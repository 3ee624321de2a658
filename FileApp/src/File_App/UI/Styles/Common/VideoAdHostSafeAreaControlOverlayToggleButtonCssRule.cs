/*
 * Gives the ToggleButton in a VideoAdHost's ControlOverlay the same 30 by 30 grey circle as the
 * Counter. A _1 rule with the same selector adds padding, a top margin and a left offset, and none
 * of their properties overlap.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #ControlOverlay #ToggleButton
/// background: #595959; border-radius: 15px; width: 30px; height: 30px; text-align: center; vertical-align: middle;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:2", "VideoAdHost SafeArea #ControlOverlay #ToggleButton")]
[CssBody("background: #595959; border-radius: 15px; width: 30px; height: 30px; text-align: center; vertical-align: middle;")]
internal class VideoAdHostSafeAreaControlOverlayToggleButtonCssRule : CssRule
{
    /// <summary>
    /// A view matches only when it has a ControlOverlay ancestor inside a SafeArea inside a
    /// VideoAdHost, and the search stops at the first missing one.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("ControlOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Height = 30;
        view.Css.Width = 30;
        view.Css.BackgroundColor = "#595959";
        // A radius of 15 on a 30 pixel square makes the button round.
        view.Css.BorderRadius = 15;
        view.Css.TextAlignment = Alignment.Middle;
        view.Css.TextAlignment = Alignment.Middle;
        return Task.CompletedTask;
    }
}
