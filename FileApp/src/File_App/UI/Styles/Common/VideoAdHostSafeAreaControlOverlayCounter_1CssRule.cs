/*
 * Adds 16 pixel white text and top and right margins of 20 to the ControlOverlay Counter. The rule
 * without the _1 suffix sets its shape and background.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #ControlOverlay #Counter
/// font-size: 16px; color: white; margin-right: 20px; margin-top: 20px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:18", "VideoAdHost SafeArea #ControlOverlay #Counter")]
[CssBody("font-size: 16px; color: white; margin-right: 20px; margin-top: 20px;")]
internal class VideoAdHostSafeAreaControlOverlayCounter_1CssRule : CssRule
{
    /// <summary>
    /// The ancestor chain is the same as in the sibling rule, so both rules match exactly the same
    /// views.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("ControlOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Font.Size = 16;
        view.Css.Margin.Right = 20;
        view.Css.Margin.Top = 20;
        view.Css.TextColor = Colors.White;
        return Task.CompletedTask;
    }
}
