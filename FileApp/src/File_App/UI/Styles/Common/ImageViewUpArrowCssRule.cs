/*
 * Style rule that gives ImageView views with the up-arrow class an upward chevron as their
 * background image.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:20", "ImageView.up-arrow")]
    [global::Zebble.Services.CssBodyAttribute("background-image: url(images/icons/black/chevron-up.png);")]
    internal class ImageViewUpArrowCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // Both the ImageView type and the up-arrow class must hold. This type test is what
            // makes the cast in Apply safe to perform.
            if (((view is ImageView) 
                        && HasClass(view, "up-arrow")) 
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
            view.Css.BackgroundImagePath = "images/icons/black/chevron-up.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
