/*
 * Style rule that colours the text of views inside a ContentFrame with #3A1251.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:14", "ContentFrame .title")]
    [global::Zebble.Services.CssBodyAttribute("color: #3A1251;")]
    internal class ContentFrameTitleCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // Only the presence of a ContentFrame ancestor is tested. A null result means no
            // match.
            view = Zebble.Services.CssEngine.FindParentByType<ContentFrame>(view);
            if (view == null)
            {
                return false;
            }
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View view)
        {
            // Applied to the untyped view, so no cast can fail here.
            view.Css.TextColor = "#3A1251";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
