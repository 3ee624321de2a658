/*
 * Applies the card-background.png image to views under a Preferences page. Matches confirms the
 * page ancestor, and Apply writes the image path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:138", @"Preferences .icon-cardbackground")]
    [CssBody(@"background-image: url(""Images/Icons/black/card-background.png"");")]
    internal class PreferencesIconCardbackgroundCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only the Preferences ancestor is tested here. A null result means no such page, so
            // there is no match.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Nothing asynchronous happens, so Apply returns a task that has already completed.
            view.Css.BackgroundImagePath = @"Images/Icons/black/card-background.png";
            return Task.CompletedTask;
        }
    }
}
