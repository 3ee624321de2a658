/*
 * Gives views inside a Preferences page the tablet.png background image. Matches checks for the
 * page ancestor, and Apply writes one fixed path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:137", @"Preferences .icon-tablet")]
    [CssBody(@"background-image: url(""Images/Icons/black/tablet.png"");")]
    internal class PreferencesIconTabletCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // If no Preferences ancestor exists, the lookup returns null and the match fails.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Nothing is awaited, so a completed task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/tablet.png";
            return Task.CompletedTask;
        }
    }
}
