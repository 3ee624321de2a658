/*
 * Sets the Subtitle in a VideoAdHost's TextOverlay to 14 pixel #121212 text, smaller than the 20
 * pixels the Title rule uses.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #TextOverlay #Subtitle
/// font-size: 14px; color: #121212;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:2", "VideoAdHost SafeArea #TextOverlay #Subtitle")]
[CssBody("font-size: 14px; color: #121212;")]
internal class VideoAdHostSafeAreaTextOverlaySubtitleCssRule : CssRule
{
    /// <summary>
    /// Uses the TextOverlay, SafeArea and VideoAdHost chain shared by the other TextOverlay rules,
    /// and any failed lookup stops the chain and returns false.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("TextOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Font.Size = 14;
        view.Css.TextColor = "#121212";
        return Task.CompletedTask;
    }
}
