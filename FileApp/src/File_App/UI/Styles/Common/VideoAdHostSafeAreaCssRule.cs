/*
 * Gives a VideoAdHost's SafeArea a black background with a centered image loaded from
 * Images/loading-tr.gif. Matches needs only a VideoAdHost ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea
/// background-color: #000; background-image: url(Images/loading-tr.gif); background-size: contain; background-position: center;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:2", "VideoAdHost SafeArea")]
[CssBody("background-color: #000; background-image: url(Images/loading-tr.gif); background-size: contain; background-position: center;")]
internal class VideoAdHostSafeAreaCssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View untypedView)
    {
        
        // Apply expects a SafeArea; any other view type makes this cast throw
        // InvalidCastException.
        var view = (SafeArea)untypedView;
        view.Css.BackgroundImageStretch = Stretch.Default;
        view.Css.BackgroundColor = "#000";
        view.Css.BackgroundImageAlignment = Alignment.Middle;
        view.Css.BackgroundImagePath = "Images/loading-tr.gif";
        return Task.CompletedTask;
    }
}
