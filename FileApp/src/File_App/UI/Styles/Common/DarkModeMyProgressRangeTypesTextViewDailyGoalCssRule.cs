/*
 * Makes the TextView with Id DailyGoal white when it sits in RangeTypes inside MyProgress and dark
 * styling is active. The first rule looks for a "dark-mode" class on an ancestor, and the second
 * looks for a Page ancestor in the "dark" pseudo-state. Each rule checks the view's own type and
 * Id before searching the ancestors from inner to outer. These rules select the same views as the
 * non-dark DailyGoal rule, which sets #755985; these set white instead.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// .dark-mode MyProgress " #RangeTypes TextView#DailyGoal"
    /// </summary>
    
    /// <summary>
    /// Original source:
    /// 
    /// .dark-mode {
    ///     MyProgress {
    ///         #RangeTypes {
    ///             TextView {
    ///                 #DailyGoal {
    ///                     color: white;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"", @".dark-mode MyProgress #RangeTypes TextView#DailyGoal")]
    [CssBody("color: white;")]
    internal class DarkModeMyProgressRangeTypesTextViewDailyGoalCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The type test runs first, so non-TextView views are rejected before the Id
            // comparison.
            if (!(view is Zebble.TextView)) return false;
            // The Id comparison is exact and case-sensitive; an Id of null also fails it.
            if (view.Id != "DailyGoal") return false;
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            // The class search starts from the MyProgress it found, so the "dark-mode" class has
            // to be on MyProgress or on a view above it.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            // Colors.White is the named value for "color: white".
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Page:dark MyProgress " #RangeTypes TextView#DailyGoal"
    /// </summary>
    
    /// <summary>
    /// Original source:
    /// 
    /// Page:dark {
    ///     MyProgress {
    ///         #RangeTypes {
    ///             TextView {
    ///                 #DailyGoal {
    ///                     color: white;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"", @"Page:dark MyProgress #RangeTypes TextView#DailyGoal")]
    [CssBody("color: white;")]
    internal class PageDarkMyProgressRangeTypesTextViewDailyGoalCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same type and Id gate as the class-based rule above; only the dark test differs.
            if (!(view is Zebble.TextView)) return false;
            if (view.Id != "DailyGoal") return false;
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            {
                // The search starts one level above MyProgress and walks parent links until it
                // finds a Page in the "dark" state.
                view = view.parent;
                while (view != null)
                {
                    // Both conditions must hold on the same view: a dark-state view that is not a
                    // Page is skipped.
                    if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                    view = view.parent;
                }
            }
            // A null here means the root was passed without finding a dark Page.
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // The cast is safe because Matches has confirmed the view is a TextView.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
}
