/*
 * Gives views inside a ChallengeTypeSettings page the server.png background image. Matches
 * requires that page as an ancestor, and Apply assigns the fixed path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"ChallengeTypeSettings .icon-server")]
    [CssBody(@"background-image: url(""Images/Icons/black/server.png"");")]
    internal class ChallengeTypeSettingsIconServerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Views outside any ChallengeTypeSettings page get null here and are rejected. Every
            // view with such an ancestor matches.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is set synchronously, so Apply returns a task that has already completed.
            view.Css.BackgroundImagePath = @"Images/Icons/black/server.png";
            return Task.CompletedTask;
        }
    }
}
