/*
 * Gives a view under a MyAccount page 20 padding on all sides and a 15 bottom margin; Matches
 * tests only the MyAccount ancestor, not the link class.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:67", @"MyAccount .link")]
    [CssBody("padding: 20px; margin-bottom: 15px;")]
    class MyAccountLinkCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Padding(all: 20f) is the code form of "padding: 20px", so all four sides get the
            // same value.
            view.Css.Padding(all: 20f);
            view.Css.Margin.Bottom = 15f;
            return Task.CompletedTask;
        }
    }
}
