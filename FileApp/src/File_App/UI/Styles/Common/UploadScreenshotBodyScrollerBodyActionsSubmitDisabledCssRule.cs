/*
 * Greys out the Submit button while it carries the disabled pseudo state by overriding its
 * background and text colors.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// #BodyScroller > #Body #Actions #Submit:disabled
/// background-color: #CCCFDE; color: #909090; opacity: 1.0;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:7", "UploadScreenshot #BodyScroller > #Body #Actions #Submit:disabled")]
[CssBody("background-color: #CCCFDE; color: #909090; opacity: 1.0;")]
internal class UploadScreenshotBodyScrollerBodyActionsSubmitDisabledCssRule : CssRule
{
    /// <summary>
    /// The cheap Id and pseudo-state tests run first. The ancestor searches run only for a view
    /// with the Id Submit whose PseudoCssState holds disabled as a whole word.
    /// </summary>
    public override bool Matches(View view) =>
    	(view.Id == "Submit" && view.PseudoCssState.ContainsWholeWord("disabled", true)) &&
    	(view = view.FindParentById("Actions")) != null &&
    	(view = view.FindParentById("Body")) != null &&
    	view.parent is { } parent2 && parent2.Id == "BodyScroller" &&
    	(view = view.FindParentByType<UploadScreenshot>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.BackgroundColor = "#CCCFDE";
        view.Css.TextColor = "#909090";
        // Opacity stays at a full 1.0, so the disabled look comes only from the grey colors.
        view.Css.Opacity = 1.0f;
        return Task.CompletedTask;
    }
}
