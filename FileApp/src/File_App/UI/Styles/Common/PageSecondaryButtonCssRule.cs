/*
 * Style rule for SecondaryButton inside a Page: a #D9DDED background with #3A1251 text.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page SecondaryButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:40", @"Page SecondaryButton")]
    [CssBody(@"background-color: #D9DDED; color: #3A1251;")]
    class PageSecondaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Page ancestor is tested; the view's type is not checked in Matches.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a SecondaryButton, and any other type makes this cast throw.
            var view = (View)(SecondaryButton)untypedView;
            view.Css.BackgroundColor = (Color)"#D9DDED";
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
}
