/*
 * Styles the MiddleContainer panel inside a PhotoAdHost with a white background and with padding
 * and margin on both axes.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// PhotoAdHost SafeArea #MiddleContainer
/// background: white; padding: 30px 15px; margin: 50px 20px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:27", "PhotoAdHost SafeArea #MiddleContainer")]
[CssBody("background: white; padding: 30px 15px; margin: 50px 20px;")]
internal class PhotoAdHostSafeAreaMiddleContainerCssRule : CssRule
{
    /// <summary>
    /// The second lookup starts from the SafeArea that the first one found, so the PhotoAdHost must
    /// enclose that SafeArea and not just the view.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<PhotoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        // Horizontal and vertical follow the CSS shorthand order: "30px 15px" puts 30 on the top
        // and bottom and 15 on the left and right, and the margin works the same way.
        view.Css.Padding(horizontal: 15, vertical: 30);
        view.Css.Margin(horizontal: 20, vertical: 50);
        view.Css.BackgroundColor = Colors.White;
        return Task.CompletedTask;
    }
}
