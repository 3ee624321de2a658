/*
 * Style rule that gives a disabled UpgradeButton a #4E4F54 background when it is inside a
 * dark-mode ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type ".dark-mode UpgradeButton:disabled"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:46", @".dark-mode UpgradeButton:disabled")]
    [CssBody(@"background: #4E4F54;")]
    class DarkModeUpgradeButtonDisabledCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The disabled state is read from PseudoCssState as a whole word, so it counts only
            // when disabled appears there as a separate word, not inside a longer one.
            if (!(view is UpgradeButton) || !view.PseudoCssState.ContainsWholeWord("disabled"))
                return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(UpgradeButton)untypedView;
            // The CSS background shorthand becomes a single BackgroundColor assignment.
            view.Css.BackgroundColor = (Color)"#4E4F54";
            return Task.CompletedTask;
        }
    }
}
