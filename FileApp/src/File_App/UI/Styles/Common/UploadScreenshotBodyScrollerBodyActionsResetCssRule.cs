/*
 * Styles the Reset label in the UploadScreenshot Actions area. It gets a content-sized width, a
 * light 12 pixel font and a bottom border, and a computed left margin centers it horizontally in
 * its parent.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Pages;

/// <summary>
/// #BodyScroller > #Body #Actions #Reset
/// font-family: "Poppins-Light.otf#Poppins"; font-size: 12px; width: calc("Content"); color: #555C7A; border-bottom: 1px #555C7A; margin-top: 15px; margin-left: calc("view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2");
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("", "UploadScreenshot #BodyScroller > #Body #Actions #Reset")]
[CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-size: 12px; width: calc(\"Content\"); color: #555C7A; border-bottom: 1px #555C7A; margin-top: 15px; margin-left: calc(\"view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2\");")]
internal class UploadScreenshotBodyScrollerBodyActionsResetCssRule : CssRule
{
    /// <summary>
    /// The direct-parent test stands for the &gt; combinator, so Body's immediate parent must have
    /// the Id BodyScroller. View is not reassigned there, so the UploadScreenshot search starts
    /// from Body.
    /// </summary>
    public override bool Matches(View view) =>
    	(view = view.FindParentById("Actions")) != null &&
    	(view = view.FindParentById("Body")) != null &&
    	view.parent is { } parent2 && parent2.Id == "BodyScroller" &&
    	(view = view.FindParentByType<UploadScreenshot>()) != null;

    public override Task Apply(View view)
    {
        
        view.Css.Width = Length.AutoStrategy.Content;
        view.Css.Font.Name = "Poppins-Light.otf#Poppins";
        view.Css.Font.Size = 12;
        view.Css.Margin.Top = 15;
        // The left margin is half the spare width: a 300 wide parent and a 100 wide label give
        // (300 - 100) / 2 = 100, which centers the label.
        view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (float pw, float vw) => (pw - vw) / 2);
        view.Css.TextColor = "#555C7A";
        // Only the bottom edge gets a border, so it draws an underline in the same color as the
        // text.
        view.Css.Border = new Border { Bottom = 1, Color = "#555C7A" };
        return Task.CompletedTask;
    }
}
