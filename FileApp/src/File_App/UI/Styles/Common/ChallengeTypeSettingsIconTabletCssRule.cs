/*
 * Sets tablet.png as the background image of views within a ChallengeTypeSettings page. Matches
 * looks only for that ancestor page, and Apply writes the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:137", @"ChallengeTypeSettings .icon-tablet")]
    [CssBody(@"background-image: url(""Images/Icons/black/tablet.png"");")]
    internal class ChallengeTypeSettingsIconTabletCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null result from the ancestor lookup ends the match with false. Any
            // ChallengeTypeSettings ancestor makes it true.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Assigning the path needs no waiting, hence the already finished task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/tablet.png";
            return Task.CompletedTask;
        }
    }
}
