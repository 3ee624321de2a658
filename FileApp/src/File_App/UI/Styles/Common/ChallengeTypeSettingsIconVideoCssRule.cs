/*
 * Gives views inside a ChallengeTypeSettings page the ads-dark.png background image, as the
 * CssBody states. Matches tests for the page ancestor, and Apply sets the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"ChallengeTypeSettings .icon-video")]
    [CssBody(@"background-image: url(""Images/Icons/black/ads-dark.png"");")]
    internal class ChallengeTypeSettingsIconVideoCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The rule matches whenever a ChallengeTypeSettings ancestor exists. A null lookup,
            // meaning no such page, returns false.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Apply does its work synchronously and returns the completed task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/ads-dark.png";
            return Task.CompletedTask;
        }
    }
}
