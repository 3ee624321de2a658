/*
 * Gives a view under a FeedbackPage, meant for the Screenshot element, 15 of vertical margin and
 * no horizontal margin once Matches has found the FeedbackPage ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:61", @"FeedbackPage #Screenshot")]
    [CssBody("margin: 15px 0;")]
    class FeedbackPageScreenshotCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Vertical 15 and horizontal 0 are the code form of the CSS shorthand "15px 0", so top
            // and bottom get 15 and left and right get 0.
            view.Css.Margin(vertical: 15f, horizontal: 0f);
            return Task.CompletedTask;
        }
    }
}
