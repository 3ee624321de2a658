/*
 * Gives a view under a SupportOptionsPage 15 of vertical margin and no horizontal margin, the same
 * as the FeedbackPage screenshot rule; Matches checks only the SupportOptionsPage ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:61", @"SupportOptionsPage #Screenshot")]
    [CssBody("margin: 15px 0;")]
    class SupportOptionsPageScreenshotCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin(vertical: 15f, horizontal: 0f);
            return Task.CompletedTask;
        }
    }
}
