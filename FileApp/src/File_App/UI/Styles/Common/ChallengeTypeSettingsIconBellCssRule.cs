/*
 * Gives views under a ChallengeTypeSettings page the bell.png background image. The rule matches
 * on that ancestor alone and applies one fixed image path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"ChallengeTypeSettings .icon-bell")]
    [CssBody(@"background-image: url(""Images/Icons/black/bell.png"");")]
    internal class ChallengeTypeSettingsIconBellCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The ancestor lookup is the whole test: a null result stops the rule, and any page
            // found lets Apply run.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The image is set synchronously, so a finished task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/bell.png";
            return Task.CompletedTask;
        }
    }
}
