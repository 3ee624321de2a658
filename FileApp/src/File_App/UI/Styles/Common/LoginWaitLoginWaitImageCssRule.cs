/*
 * Shows the waiting image on the LoginWait screen. The matched view becomes a 100 by 100 box with
 * a 10 top margin and centred text, and Images/loading-tr.gif is drawn centred as its background.
 * Matches needs only a LoginWait ancestor.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "LoginWait #LoginWaitImage")]
[CssBody(@"margin-top: 10px; background: url(""Images/loading-tr.gif"") center; width: 100px; height: 100px; text-align: center;")]
class LoginWaitLoginWaitImageCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<LoginWait>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 100;
        view.Css.Width = 100;
        view.Css.Margin.Top = 10;
        // The body's background url and its centre position are passed together through the
        // Background helper rather than set as separate Css values.
        view.Background(path: @"Images/loading-tr.gif", alignment: Alignment.Center);
        view.Css.TextAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}
