/*
 * Colours text #333333 for views under a SwitchItem inside a MenuDisplayer when an enclosing Page
 * is in the dark pseudo state. Matches finds the SwitchItem and MenuDisplayer ancestors, then
 * climbs further looking for such a Page. Apply sets the text colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonLeft")]
    [CssBody(@"color: #333333;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The SwitchItem must be found first, and the MenuDisplayer is then searched for above
            // it. A null at either step returns false.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // Custom PseudoClass: ":dark".
            view = view.parent;
            // The walk starts from the MenuDisplayer's parent. It stops at the first Page whose
            // PseudoCssState contains "dark" as a whole word, with case ignored. Pages without
            // that state and non-Page views are skipped. Reaching a null parent, past the root,
            // returns false.
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true))
                    break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The hex string is cast to a Zebble.Color, and the result is a completed task.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
