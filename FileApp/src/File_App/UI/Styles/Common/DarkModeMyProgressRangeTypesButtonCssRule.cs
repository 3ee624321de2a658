/*
 * Colours the buttons inside the RangeTypes container of the MyProgress module #737373 when dark
 * styling is active. The first rule looks for a "dark-mode" CSS class on an ancestor, and the
 * second looks for a Page ancestor in the "dark" pseudo-state. Both rules find the RangeTypes
 * ancestor first, then MyProgress above it, then the dark marker above that, and both Apply
 * methods set the same text colour.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// .dark-mode MyProgress
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:142
    /// Original source:
    /// 
    /// .dark-mode {
    ///     MyProgress {
    ///         #RangeTypes {
    ///             Button {
    ///                 color: #737373;
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:142", @".dark-mode MyProgress #RangeTypes Button")]
    [CssBody("color: #737373;")]
    internal class DarkModeMyProgressRangeTypesButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each search starts from the ancestor found by the one before, so a RangeTypes that
            // is not inside a MyProgress is rejected.
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // The cast requires a Button; any other view type throws InvalidCastException.
            var view = (Zebble.Button)untypedView;
            view.Css.TextColor = (Color)"#737373";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Page:dark MyProgress " #RangeTypes Button"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:142
    /// Original source:
    /// 
    /// Page:dark {
    ///     MyProgress {
    ///         #RangeTypes {
    ///             Button {
    ///                 color: #737373;
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:142", @"Page:dark MyProgress #RangeTypes Button")]
    [CssBody("color: #737373;")]
    internal class PageDarkMyProgressRangeTypesButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            {
                // The Page search is written out inline because it must test both the type and the
                // pseudo-state; it starts at MyProgress's parent, so MyProgress itself is never
                // tested.
                view = view.parent;
                while (view != null)
                {
                    // break leaves view on the dark Page; if the loop passes the root, view ends
                    // as null and the check after the loop rejects the match.
                    if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                    view = view.parent;
                }
            }
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Button)untypedView;
            view.Css.TextColor = (Color)"#737373";
            return Task.CompletedTask;
        }
    }
}
