/*
 * Sets #333333 text on views nested under a SwitchItem, within a MenuDisplayer, within a dark-mode
 * element. Matches checks those three ancestors in turn, and Apply assigns the colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [CssBody(@"color: #333333;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonLeftSelectedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each search starts from the ancestor found just before it, so the three must be
            // nested in selector order. A null at any step returns false at once.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // A MenuDisplayer found above the SwitchItem still fails if no dark-mode element
            // encloses it.
            view = CssEngine.FindParentByCssClass(view, @"dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The colour string is cast to a Zebble.Color, and the work completes synchronously.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
