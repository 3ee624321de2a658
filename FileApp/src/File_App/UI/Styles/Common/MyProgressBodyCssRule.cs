/*
 * Gives a view 20px padding on every side when a MyProgress module is found above it.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// MyProgress " #Body"
    /// </summary>
    
    /// <summary>
    /// Original source:
    /// 
    /// MyProgress {
    ///     #Body {
    ///         padding: 20px;
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"", @"MyProgress #Body")]
    [CssBody("padding: 20px;")]
    internal class MyProgressBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the MyProgress ancestor is checked; the view's own Id is not tested in this
            // method.
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // The single "all" argument sets top, right, bottom and left to 20.
            view.Css.Padding(all: 20);
            return Task.CompletedTask;
        }
    }
}
