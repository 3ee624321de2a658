/*
 * Style rule giving PrimaryButton views with the happy class inside a Page a #32BDD2 background.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page PrimaryButton.happy"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:36", @"Page PrimaryButton.happy")]
    [CssBody(@"background-color: #32BDD2;")]
    class PagePrimaryButtonHappyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // HasClass tests the happy CSS class on the view. A button without it fails at once,
            // before the Page search.
            if (!(view is PrimaryButton) || !HasClass(view, "happy"))
                return false;
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(PrimaryButton)untypedView;
            // Only the background color is set; no other property is touched.
            view.Css.BackgroundColor = (Color)"#32BDD2";
            return Task.CompletedTask;
        }
    }
}
