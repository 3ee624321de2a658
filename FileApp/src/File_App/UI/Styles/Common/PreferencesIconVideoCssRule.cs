/*
 * Sets the ads-dark.png background image, as given in the CssBody, on views inside a Preferences
 * page. Matches tests for that ancestor, and Apply assigns the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"Preferences .icon-video")]
    [CssBody(@"background-image: url(""Images/Icons/black/ads-dark.png"");")]
    internal class PreferencesIconVideoCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The rule matches whenever a Preferences ancestor is found. A null lookup returns
            // false.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Apply completes synchronously and returns the finished task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/ads-dark.png";
            return Task.CompletedTask;
        }
    }
}
