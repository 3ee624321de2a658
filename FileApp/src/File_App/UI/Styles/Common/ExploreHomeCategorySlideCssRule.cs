/*
 * Styles category slides on the ExploreHome page as full-height white panels with 10-pixel padding
 * and rounded corners. Matches requires only an ExploreHome ancestor at any depth, and Apply
 * writes the declarations synchronously.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome .CategorySlide")]
    [CssBody(body: "height: 100%; border-radius: 10px; padding: 10px; background-color: white;")]
    class ExploreHomeCategorySlideCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The height of 100% becomes a percentage length through the Percent extension.
            view.Css.Height = 100.Percent();
            view.Css.Padding(all: 10f);
            view.Css.Border.Radius = 10f;
            view.Css.BackgroundColor = Colors.White;

            return Task.CompletedTask;
        }
    }
}
