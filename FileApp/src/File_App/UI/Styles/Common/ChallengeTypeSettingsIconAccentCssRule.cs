/*
 * Sets the accent-icon.png background image on views nested inside a ChallengeTypeSettings page.
 * Matches checks that the page is an ancestor, and Apply writes the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:137", @"ChallengeTypeSettings .icon-accent")]
    [CssBody(@"background-image: url(""Images/Icons/black/accent-icon.png"");")]
    internal class ChallengeTypeSettingsIconAccentCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Any non-null ChallengeTypeSettings ancestor counts as a match. A view with no such
            // ancestor, such as one on another page, returns false.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is set directly and nothing is awaited, so a completed task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/accent-icon.png";
            return Task.CompletedTask;
        }
    }
}
