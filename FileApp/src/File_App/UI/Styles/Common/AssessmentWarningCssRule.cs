/*
 * Styles a view with the .assessment-warning look: a pink, rounded, 80-pixel-high box with white
 * centred text and fixed spacing. Matches accepts every view it is given, and Apply writes the
 * CssBody declarations as typed Css properties and completes synchronously.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @".assessment-warning")]
    [CssBody(body: "margin: 20px 0 10px 0; background-color: #DB2C66; color: white; border-radius: 15px; height: 80px; text-align: center; padding: 30px;")]
    class AssessmentWarningCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 80f;
            view.Css.Padding(all: 30f);
            // The shorthand margin 20px 0 10px 0 maps to top 20, right 0, bottom 10 and left 0.
            view.Css.Margin(all: null, left: 0f, right: 0f, top: 20f, bottom: 10f);
            view.Css.BackgroundColor = (Color)"#DB2C66";
            view.Css.TextColor = Colors.White;
            view.Css.Border.Radius = 15f;
            view.Css.TextAlignment = Alignment.Middle;

            return Task.CompletedTask;
        }
    }
}
