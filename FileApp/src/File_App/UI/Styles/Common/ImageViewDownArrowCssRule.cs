/*
 * Style rule that gives ImageView views with the down-arrow class a downward chevron as their
 * background image.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "ImageView.down-arrow")]
    [global::Zebble.Services.CssBodyAttribute("background-image: url(images/icons/black/chevron-down.png);")]
    internal class ImageViewDownArrowCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // The view must be an ImageView and carry the down-arrow class. Because of the type
            // test, the cast in Apply always succeeds for a matched view.
            if (((view is ImageView) 
                        && HasClass(view, "down-arrow")) 
                        == false)
            {
                return false;
            }
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            ImageView view = ((ImageView)(untypedView));
            // The path is the one inside url() in the declared body.
            view.Css.BackgroundImagePath = "images/icons/black/chevron-down.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
