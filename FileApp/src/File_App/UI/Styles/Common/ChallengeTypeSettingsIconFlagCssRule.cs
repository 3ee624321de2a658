/*
 * Gives views inside a ChallengeTypeSettings page the flag_contextmenu.png background image.
 * Matches tests for the page ancestor, then Apply sets that one image path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:136", @"ChallengeTypeSettings .icon-flag")]
    [CssBody(@"background-image: url(""Images/Icons/black/flag_contextmenu.png"");")]
    internal class ChallengeTypeSettingsIconFlagCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Matching depends only on finding a ChallengeTypeSettings ancestor. If none is found,
            // the lookup returns null and the method returns false.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is written synchronously, so Apply hands back a task that has already
            // completed.
            view.Css.BackgroundImagePath = @"Images/Icons/black/flag_contextmenu.png";
            return Task.CompletedTask;
        }
    }
}
