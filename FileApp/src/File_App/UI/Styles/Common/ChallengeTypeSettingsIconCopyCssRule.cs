/*
 * Sets copy.png as the background image of views placed within a ChallengeTypeSettings page. The
 * match needs only that page ancestor, and Apply writes the fixed path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"ChallengeTypeSettings .icon-copy")]
    [CssBody(@"background-image: url(""Images/Icons/black/copy.png"");")]
    internal class ChallengeTypeSettingsIconCopyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null result from the lookup means the view is outside any ChallengeTypeSettings
            // page, so the rule is rejected.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Assignment happens at once, and the completed task signals that Apply is done.
            view.Css.BackgroundImagePath = @"Images/Icons/black/copy.png";
            return Task.CompletedTask;
        }
    }
}
