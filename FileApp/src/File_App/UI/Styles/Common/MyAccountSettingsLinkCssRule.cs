/*
 * Sets 5 of top and bottom margin and none at the sides on a view below a MyAccount page, meant
 * for the SettingsLink element; Matches never checks the Id.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount #SettingsLink")]
    [CssBody("margin: 5px 0;")]
    class MyAccountSettingsLinkCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin(vertical: 5f, horizontal: 0f);
            return Task.CompletedTask;
        }
    }
}
