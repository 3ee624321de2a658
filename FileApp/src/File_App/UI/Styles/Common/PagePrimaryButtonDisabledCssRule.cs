/*
 * Style rule for a disabled PrimaryButton in a Page, giving it a #D9DDED background and an opacity
 * of 1.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page PrimaryButton:disabled"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:36", @"Page PrimaryButton:disabled")]
    [CssBody(@"background-color: #D9DDED; opacity: 1;")]
    class PagePrimaryButtonDisabledCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The rule rejects any view that is not a PrimaryButton, or whose PseudoCssState lacks
            // disabled as a whole word, before it looks at ancestors.
            if (!(view is PrimaryButton) || !view.PseudoCssState.ContainsWholeWord("disabled"))
                return false;
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(PrimaryButton)untypedView;
            view.Css.BackgroundColor = (Color)"#D9DDED";
            // An opacity of 1 means fully opaque, as written in the CssBody.
            view.Css.Opacity = 1;
            return Task.CompletedTask;
        }
    }
}
