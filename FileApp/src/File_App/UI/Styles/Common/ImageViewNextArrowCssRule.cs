/*
 * Style rule that gives ImageView views with the next-arrow class a right-pointing chevron as
 * their background image.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:16", "ImageView.next-arrow")]
    [global::Zebble.Services.CssBodyAttribute("background-image: url(images/icons/black/chevron-right.png);")]
    internal class ImageViewNextArrowCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // Both the ImageView type and the next-arrow class are required. For example, a plain
            // view that carries that class does not match.
            if (((view is ImageView) 
                        && HasClass(view, "next-arrow")) 
                        == false)
            {
                return false;
            }
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            ImageView view = ((ImageView)(untypedView));
            // Same image path as in the url() of the declared body.
            view.Css.BackgroundImagePath = "images/icons/black/chevron-right.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
