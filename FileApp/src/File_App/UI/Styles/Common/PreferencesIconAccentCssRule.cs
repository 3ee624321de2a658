/*
 * Sets accent-icon.png as the background image of views nested in a Preferences page. Matches
 * tests only for that ancestor, and Apply assigns the fixed path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:137", @"Preferences .icon-accent")]
    [CssBody(@"background-image: url(""Images/Icons/black/accent-icon.png"");")]
    internal class PreferencesIconAccentCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Views outside any Preferences page get null here and are rejected. Every view with a
            // Preferences ancestor matches.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // There is nothing to await, so Apply returns the already finished task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/accent-icon.png";
            return Task.CompletedTask;
        }
    }
}
