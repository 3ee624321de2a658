/*
 * Gives the OpenButton in a VideoAdHost's TextOverlay a fixed 75 pixel width, a 10 pixel top
 * margin, slightly rounded corners and white text.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #TextOverlay #OpenButton
/// width: 75px; border-radius: 2px; margin-top: 10px; color: #FFFFFF;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:25", "VideoAdHost SafeArea #TextOverlay #OpenButton")]
[CssBody("width: 75px; border-radius: 2px; margin-top: 10px; color: #FFFFFF;")]
internal class VideoAdHostSafeAreaTextOverlayOpenButtonCssRule : CssRule
{
    /// <summary>
    /// A match needs TextOverlay, SafeArea and VideoAdHost ancestors, each found above the one
    /// before it.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("TextOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Width = 75;
        view.Css.Margin.Top = 10;
        view.Css.BorderRadius = 2;
        view.Css.TextColor = "#FFFFFF";
        return Task.CompletedTask;
    }
}
