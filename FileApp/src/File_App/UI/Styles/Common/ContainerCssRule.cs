/*
 * Style rule that gives Container views a white, rounded card look with inner padding and outer
 * margins.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Container")]
    [global::Zebble.Services.CssBodyAttribute("padding: 20px 0; padding-bottom: 25px; background-color: white; border-radius: 12px; margin" +
        ": 25px 15px 0 15px;")]
    internal class ContainerCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Matches accepts any view, so this cast relies on the rule being applied only to
            // Container instances. Any other view type throws InvalidCastException here.
            Container view = ((Container)(untypedView));
            view.Css.Padding(topBottom: 20, leftRight: 0);
            // Set after the shorthand so the bottom ends as 25 rather than 20. The result is top
            // 20, left and right 0, and bottom 25.
            view.Css.Padding.Bottom = 25;
            // Arguments follow CSS order from the body: top 25, right 15, bottom 0, left 15.
            view.Css.Margin(top: 25, right: 15, bottom: 0, left: 15);
            view.Css.BackgroundColor = Zebble.Colors.White;
            view.Css.BorderRadius = 12F;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
