/*
 * Style rule setting #Description text to #D3D6E1 inside a Prompt inside a PopUp, all within a
 * Page in the dark pseudo state.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page:dark PopUp Prompt #Description"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:33", @"Page:dark PopUp Prompt #Description")]
    [CssBody(@"color: #D3D6E1;")]
    class PageDarkPopUpPromptDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each step searches upward from the ancestor the previous step found. So the Prompt
            // must be below the PopUp, and the PopUp below the dark Page.
            view = CssEngine.FindParentByType<Prompt>(view);
            if (view is null)
                return false;
            view = CssEngine.FindParentByType<PopUp>(view);
            if (view is null)
                return false;

            // Starting from the PopUp's parent keeps the PopUp itself out of the Page test.
            view = view.parent;
            while (view != null && !((view is Page) && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The hex string is cast to a Color.
            view.Css.TextColor = (Color)"#D3D6E1";
            return Task.CompletedTask;
        }
    }
}
