/*
 * Style rule for PrimaryButton views with the happy class under a dark-mode ancestor, setting
 * their text color to #3A1251.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type ".dark-mode PrimaryButton.happy"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:43", @".dark-mode PrimaryButton.happy")]
    [CssBody(@"color: #3A1251;")]
    class DarkModePrimaryButtonHappyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The checks on the view itself come first: its type and the happy class. The ancestor
            // search runs only for views that pass both.
            if (!(view is PrimaryButton) || !HasClass(view, "happy"))
                return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Matches has already confirmed the PrimaryButton type, so this cast holds for every
            // view it accepted.
            var view = (View)(PrimaryButton)untypedView;
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
}
