/*
 * Sets #333333 text on views nested under a SwitchItem within a MenuDisplayer, provided some Page
 * above them is in the dark pseudo state. Matches checks the two ancestors, then walks up to find
 * that Page. Apply assigns the colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [CssBody(@"color: #333333;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonLeftSelectedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The lookups run from the inside out. The MenuDisplayer search begins at the
            // SwitchItem that was found, so the two must be nested in selector order.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // Custom PseudoClass: ":dark".
            view = view.parent;
            // Climbing continues until a Page with "dark" in its pseudo state is reached, matched
            // case-insensitively as a whole word. An inner Page without it is passed over, so an
            // outer dark Page can still match. Running out of parents returns false.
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
            // The colour comes from casting the hex string to Zebble.Color.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
