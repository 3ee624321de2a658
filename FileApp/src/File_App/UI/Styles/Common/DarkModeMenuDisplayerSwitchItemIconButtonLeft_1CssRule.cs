/*
 * Sets the background colour #121212 on views below a SwitchItem, inside a MenuDisplayer, under a
 * dark-mode element. Its selector is the same as the rule above that sets the #333333 text colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonLeft")]
    [CssBody(@"background-color: #121212;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonLeft_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The ancestors are matched from the innermost outward. SwitchItem is found first,
            // then a MenuDisplayer above it, then dark-mode above that. Any missing link returns
            // false.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // Passing this last check means all three ancestors are present, so the view matches.
            view = CssEngine.FindParentByCssClass(view, @"dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // This is a background colour, not a text colour. The hex string is cast to a
            // Zebble.Color.
            view.Css.BackgroundColor = ((Zebble.Color)@"#121212");
            return Task.CompletedTask;
        }
    }
}
