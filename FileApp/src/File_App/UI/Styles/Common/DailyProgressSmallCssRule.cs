/*
 * Style rule for DailyProgress views in the small pseudo state. It shrinks them to 30 by 30 and
 * sets a top margin of 12.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    using global::UI.Modules;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:15", "DailyProgress:small")]
    [global::Zebble.Services.CssBodyAttribute("width: 30px; height: 30px; margin-top: 12px;")]
    internal class DailyProgressSmallCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // Both tests must pass. A DailyProgress whose PseudoCssState holds the whole word
            // small matches. Any other view type is rejected before its state is read.
            if (((view is global::UI.Modules.DailyProgress) 
                        && view.PseudoCssState.ContainsWholeWord("small", true)) 
                        == false)
            {
                return false;
            }
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            DailyProgress view = ((DailyProgress)(untypedView));
            // These replace the 40 by 40 size that DailyProgressCssRule sets. Only the top margin
            // is changed; the other sides are left as they were.
            view.Css.Height = 30;
            view.Css.Width = 30;
            view.Css.Margin.Top = 12;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
