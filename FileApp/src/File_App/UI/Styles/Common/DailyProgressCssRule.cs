/*
 * Style rule that sizes DailyProgress views to a 40 by 40 square with vertical margins.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    using global::UI.Modules;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "DailyProgress")]
    [global::Zebble.Services.CssBodyAttribute("width: 40px; height: 40px; margin: 8px 0;")]
    internal class DailyProgressCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // This cast relies on the rule being applied only to DailyProgress views, because
            // Matches accepts every view.
            DailyProgress view = ((DailyProgress)(untypedView));
            view.Css.Height = 40;
            view.Css.Width = 40;
            // From the shorthand margin: 8px 0, top and bottom are 8 and left and right are 0.
            view.Css.Margin(topBottom: 8, leftRight: 0);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
