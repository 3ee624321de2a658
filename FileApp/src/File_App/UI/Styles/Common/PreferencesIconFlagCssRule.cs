/*
 * Gives views in a Preferences page the flag_contextmenu.png background image. Matches requires a
 * Preferences ancestor, and Apply sets the fixed path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:136", @"Preferences .icon-flag")]
    [CssBody(@"background-image: url(""Images/Icons/black/flag_contextmenu.png"");")]
    internal class PreferencesIconFlagCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // When no Preferences page encloses the view, the lookup yields null and the rule is
            // rejected.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is assigned directly, so Apply returns an already completed task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/flag_contextmenu.png";
            return Task.CompletedTask;
        }
    }
}
