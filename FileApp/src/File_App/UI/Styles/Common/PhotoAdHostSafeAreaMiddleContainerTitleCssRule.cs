/*
 * Sets the Title text under a PhotoAdHost's MiddleContainer to a 20 pixel font in #121212, the
 * same color the SafeArea rule uses for its background.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// PhotoAdHost SafeArea #MiddleContainer #Title
/// font-size: 20px; color: #121212;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:29", "PhotoAdHost SafeArea #MiddleContainer #Title")]
[CssBody("font-size: 20px; color: #121212;")]
internal class PhotoAdHostSafeAreaMiddleContainerTitleCssRule : CssRule
{
    /// <summary>
    /// The &amp;&amp; chain short-circuits, so a view with no MiddleContainer ancestor never
    /// reaches the SafeArea or PhotoAdHost searches.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("MiddleContainer")) != null &&
    	(view = view.FindParentByType<SafeArea>()) != null &&
    	(view = view.FindParentByType<PhotoAdHost>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Font.Size = 20;
        view.Css.TextColor = "#121212";
        return Task.CompletedTask;
    }
}
