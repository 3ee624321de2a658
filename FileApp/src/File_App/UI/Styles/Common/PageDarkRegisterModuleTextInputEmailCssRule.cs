/*
 * Styles the TextInput with id Email inside a RegisterModule when an enclosing Page is in the dark
 * pseudo-state, giving it a dark grey background and a one-pixel lighter grey border. The view's
 * own type and id are checked first, then the RegisterModule, then the Page.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Modules;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "Page:dark RegisterModule TextInput#Email")]
    [CssBody("background-color: #333333; border: 1px solid #595959;")]
    class PageDarkRegisterModuleTextInputEmailCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This cheap test on the view itself rejects every other view before any ancestor walk
            // starts.
            if (!(view is TextInput && view.Id == "Email")) return false;
            view = CssEngine.FindParentByType<RegisterModule>(view);
            if (view is null) return false;
            {
                // The walk starts at the RegisterModule's parent and returns false on reaching the
                // root. It stops at the first Page whose PseudoCssState holds "dark" as a word. A
                // Page without that state is skipped, and the search goes on above it.
                var parent = view.parent;
                while (true)
                {
                    if (parent is null) return false;
                    if (parent is Page && parent.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    
                    parent = parent.parent;
                }
            }
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextInput)untypedView;

            view.Css.BackgroundColor = "#333333";
            // The single Border value with width 1 encodes the "1px solid" shorthand.
            view.Css.Border = new Border(width: 1f, color: "#595959");
            
            return Task.CompletedTask;
        }
    }
}
