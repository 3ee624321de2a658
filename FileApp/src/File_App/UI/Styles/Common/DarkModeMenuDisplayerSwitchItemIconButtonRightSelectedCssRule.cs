/*
 * Sets #333333 text on views under a SwitchItem, within a MenuDisplayer, within a dark-mode
 * element. Matches checks that ancestor chain from the inside out, and Apply sets the colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [CssBody(@"color: #333333;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonRightSelectedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The three ancestor lookups run in sequence, each from the last match. So the
            // dark-mode element must enclose the MenuDisplayer, which must enclose the SwitchItem,
            // and any null means no match.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // Only when all three ancestors are found does the method reach true.
            view = CssEngine.FindParentByCssClass(view, @"dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The string is cast to a Zebble.Color, and the task is already complete when it is
            // returned.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
