/*
 * Sizes icon views in the MyAccount fixed container as full-width 60-pixel boxes with a centered,
 * fitted background image and no padding. Matches only requires a view with Id 'FixedContainer'
 * and then a MyAccount page beyond it.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #FixedContainer .icon")]
    [CssBody("width: 100%; background-size: contain; background-position: center; padding: 0px; height: 60px;")]
    class MyAccountFixedContainerIconCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "FixedContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View view)
{
// Stretch.Fit is the translation of background-size: contain, which keeps the whole image inside
// the box.
view.Css.BackgroundImageStretch = Zebble.Stretch.Fit;
view.Css.Height = (Zebble.Length.LengthRequest)60d;
view.Css.Width = (Zebble.Length.LengthRequest)100.Percent();
view.Css.Padding(0);
view.Css.BackgroundImageAlignment = Zebble.Alignment.Center;
return Task.CompletedTask;
}
    }
}
