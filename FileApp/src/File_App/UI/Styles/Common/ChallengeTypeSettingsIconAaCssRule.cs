/*
 * Puts the Aa.png icon image behind views that sit inside a ChallengeTypeSettings page. Matches
 * decides whether the rule applies, and Apply then sets the image path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:138", @"ChallengeTypeSettings .icon-aa")]
    [CssBody(@"background-image: url(""Images/Icons/black/Aa.png"");")]
    internal class ChallengeTypeSettingsIconAaCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null result means no ChallengeTypeSettings ancestor was found, so the rule is
            // skipped. Only this page-type part of the selector is tested here.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The work is synchronous, so Apply returns an already finished task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/Aa.png";
            return Task.CompletedTask;
        }
    }
}
