/*
 * Sets the Title in a VideoAdHost's TextOverlay to 20 pixel #121212 text with a 5 pixel top
 * margin.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #TextOverlay #Title
/// font-size: 20px; margin-top: 5px; color: #121212;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("", "VideoAdHost SafeArea #TextOverlay #Title")]
[CssBody("font-size: 20px; margin-top: 5px; color: #121212;")]
internal class VideoAdHostSafeAreaTextOverlayTitleCssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentById("TextOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Font.Size = 20;
        // 5 pixels equals the top margin the Icon rule sets in the same overlay.
        view.Css.Margin.Top = 5;
        view.Css.TextColor = "#121212";
        return Task.CompletedTask;
    }
}
