/*
 * Colours text #333333 for views that lie below a SwitchItem, inside a MenuDisplayer, inside a
 * dark-mode element. Matches walks up the ancestors in that order, and Apply sets the text colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonLeft")]
    [CssBody(@"color: #333333;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The selector is checked right to left. Each lookup starts from the previous hit, so
            // the dark-mode element must be above the MenuDisplayer, which must be above the
            // SwitchItem. If any lookup is null, the match ends.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // For example, a view under a SwitchItem and a MenuDisplayer with no dark-mode
            // ancestor fails at this last lookup.
            view = CssEngine.FindParentByCssClass(view, @"dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The hex string is cast to a Zebble.Color before it is assigned.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
