/*
 * Makes the Body inside a VideoAdHost's SafeArea fill its container in both width and height.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// VideoAdHost SafeArea #Body
/// width: calc("Container"); height: calc("Container");
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:11", "VideoAdHost SafeArea #Body")]
[CssBody("width: calc(\"Container\"); height: calc(\"Container\");")]
internal class VideoAdHostSafeAreaBodyCssRule : CssRule
{
    /// <summary>
    /// The VideoAdHost search starts from the SafeArea that the first lookup found, so both must be
    /// present in that nesting order.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<VideoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Height = Length.AutoStrategy.Container;
        view.Css.Width = Length.AutoStrategy.Container;
        return Task.CompletedTask;
    }
}
