/*
 * Places the TextOverlay as an absolute, 120 pixel tall panel near the bottom of the root view. It
 * gets a light background, padding and a stacking order of 2.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #TextOverlay
/// position: absolute; z-index: 2; top: calc("View.Root.Height ,Rh => Rh - 150"); height: 120px; background: #D9DDED; padding: 10px 15px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:20", "VideoAdHost SafeArea #TextOverlay")]
[CssBody("position: absolute; z-index: 2; top: calc(\"View.Root.Height ,Rh => Rh - 150\"); height: 120px; background: #D9DDED; padding: 10px 15px;")]
internal class VideoAdHostSafeAreaTextOverlayCssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Height = 120;
        view.Css.Padding(horizontal: 15, vertical: 10);
        view.Css.Absolute = true;
        view.Css.ZIndex = 2;
        // The top sits 150 above the root view's height. A root height of 800 puts it at 650, and
        // with the 120 pixel height the panel ends at 770, leaving 30 pixels below.
        view.Css.Y = new Length.BindingLengthRequest(View.Root.Height, (float Rh) => Rh - 150);
        view.Css.BackgroundColor = "#D9DDED";
        return Task.CompletedTask;
    }
}
