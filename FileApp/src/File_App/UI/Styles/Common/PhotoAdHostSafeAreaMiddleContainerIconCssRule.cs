/*
 * Makes the Icon under a PhotoAdHost's MiddleContainer a 50 by 50 square with rounded corners and
 * a 5 pixel gap on its right.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// PhotoAdHost SafeArea #MiddleContainer #Icon
/// width: 50px; height: 50px; border-radius: 5px; margin-right: 5px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:28", "PhotoAdHost SafeArea #MiddleContainer #Icon")]
[CssBody("width: 50px; height: 50px; border-radius: 5px; margin-right: 5px;")]
internal class PhotoAdHostSafeAreaMiddleContainerIconCssRule : CssRule
{
    /// <summary>
    /// Each lookup reassigns view, so the checks walk outward in order: a MiddleContainer, then a
    /// SafeArea above it, then a PhotoAdHost above that. Any miss returns false.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("MiddleContainer")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<PhotoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Height = 50;
        view.Css.Width = 50;
        view.Css.Margin.Right = 5;
        view.Css.BorderRadius = 5;
        return Task.CompletedTask;
    }
}
