/*
 * Sets repeat.png as the background image for views under a ChallengeTypeSettings page. Matches
 * checks that ancestor, and Apply assigns the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"ChallengeTypeSettings .icon-repeat")]
    [CssBody(@"background-image: url(""Images/Icons/black/repeat.png"");")]
    internal class ChallengeTypeSettingsIconRepeat_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // If there is no ChallengeTypeSettings ancestor the lookup is null and the rule fails.
            // Any found page is enough to match.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Nothing asynchronous happens here, so a completed task is returned right after the
            // path is set.
            view.Css.BackgroundImagePath = @"Images/Icons/black/repeat.png";
            return Task.CompletedTask;
        }
    }
}
