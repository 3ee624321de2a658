/*
 * Makes the Icon in a VideoAdHost's TextOverlay a 50 by 50 rounded square with 5 pixel right and
 * top margins.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #TextOverlay #Icon
/// width: 50px; height: 50px; border-radius: 5px; margin-right: 5px; margin-top: 5px; background: #D9DDED;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:21", "VideoAdHost SafeArea #TextOverlay #Icon")]
[CssBody("width: 50px; height: 50px; border-radius: 5px; margin-right: 5px; margin-top: 5px; background: #D9DDED;")]
internal class VideoAdHostSafeAreaTextOverlayIconCssRule : CssRule
{
    /// <summary>
    /// A view without a TextOverlay ancestor fails at the first step and never reaches the SafeArea
    /// and VideoAdHost searches.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("TextOverlay")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Height = 50;
        view.Css.Width = 50;
        view.Css.Margin.Right = 5;
        view.Css.Margin.Top = 5;
        view.Css.BorderRadius = 5;
        // #D9DDED matches the background the TextOverlay rule gives the panel.
        view.Css.BackgroundColor = "#D9DDED";
        return Task.CompletedTask;
    }
}
