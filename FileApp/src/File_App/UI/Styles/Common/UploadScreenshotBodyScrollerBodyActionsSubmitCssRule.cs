/*
 * Stretches the Submit button in the UploadScreenshot Actions area across its parent, less 20
 * pixel margins on each side. It matches through the same ancestor chain as the Reset rule.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// #BodyScroller > #Body #Actions #Submit
/// width: calc("view.Parent.Width, view.Margin.Left, view.Margin.Right, (pw, ml, mr) => pw - ml - mr"); margin-left: 20px; margin-right: 20px;
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Features/Guide.scss:6", "UploadScreenshot #BodyScroller > #Body #Actions #Submit")]
[CssBody("width: calc(\"view.Parent.Width, view.Margin.Left, view.Margin.Right, (pw, ml, mr) => pw - ml - mr\"); margin-left: 20px; margin-right: 20px;")]
internal class UploadScreenshotBodyScrollerBodyActionsSubmitCssRule : CssRule
{
    /// <summary>
    /// Body must sit directly under a view with the Id BodyScroller, and the UploadScreenshot
    /// search then continues upward from Body.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("Actions")) != null &&
    	(view = view.FindParentById("Body")) != null &&
    	view.parent is { } parent2 && parent2.Id == "BodyScroller" &&
    	(view = view.FindParentByType<UploadScreenshot>()) != null;

    public override Task Apply(View view)
    {
        
        // The width comes from the parent width and both margins: a 360 wide parent with margins
        // of 20 and 20 gives 360 - 20 - 20 = 320.
        view.Css.Width = new Length.BindingLengthRequest(view.Parent.Width, view.Margin.Left, view.Margin.Right, (float pw, float ml, float mr) => pw - ml - mr);
        view.Css.Margin.Left = 20;
        view.Css.Margin.Right = 20;
        return Task.CompletedTask;
    }
}
