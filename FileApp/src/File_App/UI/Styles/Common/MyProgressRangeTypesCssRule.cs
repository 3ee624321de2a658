/*
 * Sizes the RangeTypes container of MyProgress to its content and adds 15px of space below it.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// MyProgress "#RangeTypes"
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", @"MyProgress #RangeTypes")]
    [CssBody("margin-bottom: 15px; height: calc(\"Content\");")]
    internal class MyProgressRangeTypesCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view's own Id is not checked here; only the MyProgress ancestor is required.
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // AutoStrategy makes the height follow the content, carrying out the CssBody's height
            // of "Content".
            view.Css.Height = new Length.AutoStrategy();
            view.Css.Margin.Bottom = 15;
            return Task.CompletedTask;
        }
    }
}
