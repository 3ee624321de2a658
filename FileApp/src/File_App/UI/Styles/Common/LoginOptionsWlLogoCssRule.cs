/*
 * Sizes and places the logo image on views that have a LoginOptions ancestor, giving a 250 by 250
 * box. The image is stretched to fill the box and centred, with 40 units of margin above and
 * below.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "LoginOptions .wl-logo")]
    [CssBody("width: 250px; height: 250px; background-position: center; background-size: cover; margin: 40px 0;")]
    class LoginOptionsWlLogoCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the LoginOptions ancestor is checked. The wl-logo class in the selector is not
            // tested here.
            view = CssEngine.FindParentByType<LoginOptions>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View view)
        {
            // "background-size: cover" is mapped to Stretch.Fill, and "background-position:
            // center" is mapped to Alignment.Middle below.
            view.Css.BackgroundImageStretch = Stretch.Fill;
            view.Css.Height = (Length.LengthRequest)250;
            view.Css.Width = (Length.LengthRequest)250;
            // The "margin: 40px 0" shorthand becomes vertical 40 and horizontal 0, so top and
            // bottom get 40 while left and right get 0.
            view.Css.Margin(left: null, top: null, right: null, bottom: null, all: null, horizontal: 0f, vertical: 40f);
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            
            return Task.CompletedTask;
        }
    }
}
