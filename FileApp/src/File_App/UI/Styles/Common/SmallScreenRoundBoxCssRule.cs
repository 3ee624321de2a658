/*
 * Gives 15px padding and a margin of 15 on top, 10 on each side and 0 below to any view that has
 * an ancestor with the "small-screen" CSS class.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// .small-screen .round-box
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:139
    /// Original source:
    /// 
    /// .small-screen {
    ///     .round-box {
    ///         padding: 15px;
    ///         margin: 15px 10px 0 10px;
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:139", @".small-screen .round-box")]
    [CssBody("margin: 15px 10px 0 10px; padding: 15px;")]
    internal class SmallScreenRoundBoxCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the ancestor class is checked; the view's own class is not tested in this
            // method.
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Padding(all: 15);
            // The named arguments match the shorthand order top, right, bottom, left: for example,
            // top 15 and bottom 0 leave space only above the box.
            view.Css.Margin(top: 15, left: 10, right: 10, bottom: 0);
            return Task.CompletedTask;
        }
    }
}
