/*
 * Style rule that colours the text of views inside a Container with #32BDD2.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "Container .title")]
    [global::Zebble.Services.CssBodyAttribute("color: #32BDD2;")]
    internal class ContainerTitleCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // Matching depends only on finding a Container ancestor. A null result rejects the
            // view.
            view = Zebble.Services.CssEngine.FindParentByType<Container>(view);
            if (view == null)
            {
                return false;
            }
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View view)
        {
            // No cast is made, so any view type that passes Matches can take this colour.
            view.Css.TextColor = "#32BDD2";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
