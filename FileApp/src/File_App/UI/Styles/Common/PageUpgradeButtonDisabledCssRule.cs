/*
 * Style rule for a disabled UpgradeButton inside a Page: non-bold font, a #C1A4D4 background and
 * #3A1251 text.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page UpgradeButton:disabled"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:38", @"Page UpgradeButton:disabled")]
    [CssBody(@"background: #C1A4D4; color: #3A1251; font-weight: normal;")]
    class PageUpgradeButtonDisabledCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A button counts as disabled only when PseudoCssState contains disabled as a whole
            // word. Other buttons fail before the Page search.
            if (!(view is UpgradeButton) || !view.PseudoCssState.ContainsWholeWord("disabled"))
                return false;
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(UpgradeButton)untypedView;
            // font-weight: normal in the CssBody maps to Bold = false.
            view.Css.Font.Bold = false;
            view.Css.BackgroundColor = (Color)"#C1A4D4";
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
}
