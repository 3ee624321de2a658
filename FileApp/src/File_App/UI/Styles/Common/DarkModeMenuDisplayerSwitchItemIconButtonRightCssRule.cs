/*
 * Colours text #333333 for views beneath a SwitchItem that is inside a MenuDisplayer inside a
 * dark-mode element. Matches climbs through those ancestors in order, and Apply assigns the
 * colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @".dark-mode MenuDisplayer .SwitchItem .IconButtonRight")]
    [CssBody(@"color: #333333;")]
    internal class DarkModeMenuDisplayerSwitchItemIconButtonRightCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each lookup begins where the previous one stopped, which enforces the nesting order
            // in the selector. A null result at any step rejects the view.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // A SwitchItem in a MenuDisplayer that has no dark-mode ancestor is rejected at this
            // step.
            view = CssEngine.FindParentByCssClass(view, @"dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The colour is parsed from the hex string by a cast to Zebble.Color.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
