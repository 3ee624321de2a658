/*
 * Colours text #333333 for views beneath a SwitchItem inside a MenuDisplayer that is itself inside
 * a Page in the dark pseudo state. Matches resolves the two ancestors, then walks up the parents
 * to find the Page. Apply writes the colour.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Page:dark MenuDisplayer .SwitchItem .IconButtonRight")]
    [CssBody(@"color: #333333;")]
    internal class PageDarkMenuDisplayerSwitchItemIconButtonRightCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // If no SwitchItem ancestor exists, or no MenuDisplayer lies above it, the lookup
            // returns null and the method returns false.
            view = CssEngine.FindParentByCssClass(view, @"SwitchItem");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view is null) return false;
            // Custom PseudoClass: ":dark".
            view = view.parent;
            // The loop tests each ancestor above the MenuDisplayer, beginning with its parent. It
            // breaks only on a Page whose PseudoCssState has the word "dark", ignoring case. When
            // the parent chain ends in null, the view does not match.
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
            // The hex string is cast to a Zebble.Color, and the work completes synchronously.
            view.Css.TextColor = ((Zebble.Color)@"#333333");
            return Task.CompletedTask;
        }
    }
}
