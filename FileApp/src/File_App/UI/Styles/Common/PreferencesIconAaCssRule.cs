/*
 * Puts the Aa.png background image on views that sit inside a Preferences page. Matches checks for
 * that page ancestor, and Apply writes the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:138", @"Preferences .icon-aa")]
    [CssBody(@"background-image: url(""Images/Icons/black/Aa.png"");")]
    internal class PreferencesIconAaCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null lookup means no Preferences ancestor exists, so the rule does not apply. Any
            // found page makes it match.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The assignment is synchronous, so a completed task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/Aa.png";
            return Task.CompletedTask;
        }
    }
}
