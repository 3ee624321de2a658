/*
 * Gives views inside a Preferences page the bell.png background image. The rule matches on the
 * page ancestor alone, and Apply sets one fixed path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"Preferences .icon-bell")]
    [CssBody(@"background-image: url(""Images/Icons/black/bell.png"");")]
    internal class PreferencesIconBellCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // If no Preferences page lies above the view, the lookup is null and the method
            // returns false.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is set immediately, and a completed task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/bell.png";
            return Task.CompletedTask;
        }
    }
}
