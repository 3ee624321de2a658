/*
 * Sizes the Player in a VideoAdHost's SafeArea as a full-width square and centers it vertically in
 * its parent with a computed top margin.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #Player
/// width: calc("Container"); height: calc("view.Width , w => w"); margin-top: calc("view.Height,view.Parent.Height,(vh,ph)=>(ph-vh)/2");
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:12", "VideoAdHost SafeArea #Player")]
[CssBody("width: calc(\"Container\"); height: calc(\"view.Width , w => w\"); margin-top: calc(\"view.Height,view.Parent.Height,(vh,ph)=>(ph-vh)/2\");")]
internal class VideoAdHostSafeAreaPlayerCssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        // The height copies the width, so a player 360 wide is also 360 tall.
        view.Css.Height = new Length.BindingLengthRequest(view.Width, (float w) => w);
        view.Css.Width = Length.AutoStrategy.Container;
        // The top margin is half the leftover height: a 640 tall parent and a 360 tall player give
        // (640 - 360) / 2 = 140.
        view.Css.Margin.Top = new Length.BindingLengthRequest(view.Height, view.Parent.Height, (float vh, float ph) => (ph - vh) / 2);
        return Task.CompletedTask;
    }
}
