/*
 * Sets #333333 text for views under a SwitchItem in a MenuDisplayer when a Page further up is in
 * the dark pseudo state. Matches confirms the two ancestors, then searches upward for that Page.
 * Apply sets the colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [CssBody(@"color: #333333;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonRightSelectedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each ancestor search starts from the result of the one before it, which keeps the
            // selector's nesting order. A missing SwitchItem or MenuDisplayer returns false.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // Custom PseudoClass: ":dark".
            view = view.parent;
            // Starting from the MenuDisplayer's parent, the loop skips every view that is not a
            // Page in the dark state. It stops on the first Page whose pseudo state has "dark" as
            // a whole word, in any case. If it runs past the root, the result is false.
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
            // The colour is produced by casting the hex string to Zebble.Color.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
