/*
 * Adds a 40 top margin to a view under a SupportOptionsPage. Matches checks only that ancestor,
 * not the fieldset class, and Apply leaves the other margins unwritten.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"SupportOptionsPage .fieldset")]
    [CssBody(@"margin-top: 40px;")]
    class SupportOptionsPageFieldsetCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin.Top = 40f;
            return Task.CompletedTask;
        }
    }
}
