/*
 * Applies the card-background.png image as the background of views inside a ChallengeTypeSettings
 * page. Matches only confirms that page ancestor, and Apply assigns the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:138", @"ChallengeTypeSettings .icon-cardbackground")]
    [CssBody(@"background-image: url(""Images/Icons/black/card-background.png"");")]
    internal class ChallengeTypeSettingsIconCardbackgroundCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // When no ChallengeTypeSettings page lies above the view, the lookup yields null and
            // the rule does not apply. Otherwise it always matches.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // There is nothing to await, so the already completed task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/card-background.png";
            return Task.CompletedTask;
        }
    }
}
