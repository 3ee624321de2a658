/*
 * Style rule that sets the text color of #Description to #D3D6E1 when it sits inside a Prompt,
 * that Prompt inside a PopUp, and that PopUp inside a dark-mode container.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type ".dark-mode PopUp Prompt #Description"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:33", @".dark-mode PopUp Prompt #Description")]
    [CssBody(@"color: #D3D6E1;")]
    class DarkModePopUpPromptDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The ancestors are checked innermost first, and each search starts from the view
            // found by the previous one. The order Prompt, PopUp, dark-mode therefore follows the
            // selector read right to left, and nesting them the other way fails.
            view = CssEngine.FindParentByType<Prompt>(view);
            if (view is null)
                return false;
            view = CssEngine.FindParentByType<PopUp>(view);
            if (view is null)
                return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The hex string is turned into a Color by a cast.
            view.Css.TextColor = (Color)"#D3D6E1";
            return Task.CompletedTask;
        }
    }
}
