/*
 * Gives the SafeArea inside a PhotoAdHost a dark #121212 background. Matches needs only a
 * PhotoAdHost ancestor, and Apply then sets the color.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// PhotoAdHost SafeArea
/// background-color: #121212;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:26", "PhotoAdHost SafeArea")]
[CssBody("background-color: #121212;")]
internal class PhotoAdHostSafeAreaCssRule : CssRule
{
    public override bool Matches(View view) =>
    	(view = view.FindParentByType<PhotoAdHost>()) != null;

    public override Task Apply(View untypedView)
    {
        
        // Apply expects a SafeArea; any other view type makes this cast throw
        // InvalidCastException.
        var view = (SafeArea)untypedView;
        view.Css.BackgroundColor = "#121212";
        return Task.CompletedTask;
    }
}
