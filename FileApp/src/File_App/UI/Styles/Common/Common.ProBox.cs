/*
 * Styles .pro-box views as 108-pixel-high white cards with 15-pixel rounded corners, and the
 * .box-icon views inside them as 65-pixel-high centred icons. The box rule's Matches accepts every
 * view it is given, while the icon rule requires an ancestor with the pro-box class.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @".pro-box")]
    [CssBody(body: "height: 108px; border-radius: 15px; padding-top: 10px; background: white;")]
    class ProBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 108f;
            view.Css.Padding.Top = 10f;
            view.Css.Border.Radius = 15f;
            // The background: white shorthand is written as a BackgroundColor only.
            view.Css.BackgroundColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @".pro-box .box-icon")]
    [CssBody(body: "height: 65px; background-position: center;")]
    class ProBoxBoxIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByCssClass(view, "pro-box");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 65f;
            // The value background-position: center maps to Alignment.Middle for the background
            // image.
            view.Css.BackgroundImageAlignment = Alignment.Middle;

            return Task.CompletedTask;
        }
    }
}
