/*
 * Style rule for PrimaryButton views with the happy class inside a dark Page, setting their text
 * to #3A1251.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page:dark PrimaryButton.happy"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:43", @"Page:dark PrimaryButton.happy")]
    [CssBody(@"color: #3A1251;")]
    class PageDarkPrimaryButtonHappyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The type and the happy class are tested on the view itself before any parent walk.
            // Failing either returns false at once.
            if (!(view is PrimaryButton) || !HasClass(view, "happy"))
                return false;
            // From here the parents are walked until a Page whose PseudoCssState has dark as a
            // whole word.
            view = view.parent;
            while (view != null && !((view is Page) && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The type test in Matches means every view it accepted is a PrimaryButton here.
            var view = (View)(PrimaryButton)untypedView;
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
}
