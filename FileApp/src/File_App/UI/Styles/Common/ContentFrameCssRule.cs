/*
 * Style rule that gives ContentFrame views a white background, inner padding of 7 by 18 and a
 * bottom margin of 10.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:11", "ContentFrame")]
    [global::Zebble.Services.CssBodyAttribute("background: white; border: 0px solid #D9DDED; padding: 7px 18px; margin-bottom: 10px;")]
    internal class ContentFrameCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Matches accepts any view, so any type other than ContentFrame throws
            // InvalidCastException at this cast.
            ContentFrame view = ((ContentFrame)(untypedView));
            view.Css.Padding(topBottom: 7, leftRight: 18);
            view.Css.Margin.Bottom = 10;
            view.Css.BackgroundColor = Zebble.Colors.White;
            // Border width 0 with colour #D9DDED, which matches the 0px border in the declared
            // body.
            view.Css.Border = new Zebble.Border(0F, "#D9DDED");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
