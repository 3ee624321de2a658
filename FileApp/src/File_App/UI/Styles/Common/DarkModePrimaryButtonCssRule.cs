/*
 * Style rule that sets PrimaryButton text to #3A1251 when the button is under a dark-mode
 * ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type ".dark-mode PrimaryButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode PrimaryButton")]
    [CssBody(@"color: #3A1251;")]
    class DarkModePrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches tests only for the dark-mode ancestor, not the view's own type.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a PrimaryButton. A view of any other type reaching this line makes the
            // cast throw.
            var view = (View)(PrimaryButton)untypedView;
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
}
