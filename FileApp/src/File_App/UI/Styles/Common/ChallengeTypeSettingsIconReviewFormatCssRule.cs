/*
 * Applies the review-format-icon.png background to views nested in a ChallengeTypeSettings page.
 * The match is decided by that ancestor alone, and Apply writes the image path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:138", @"ChallengeTypeSettings .icon-review-format")]
    [CssBody(@"background-image: url(""Images/Icons/black/review-format-icon.png"");")]
    internal class ChallengeTypeSettingsIconReviewFormatCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null lookup means the view has no ChallengeTypeSettings page above it, so the rule
            // does not apply.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The assignment is immediate, and the already completed task tells the caller that
            // Apply has finished.
            view.Css.BackgroundImagePath = @"Images/Icons/black/review-format-icon.png";
            return Task.CompletedTask;
        }
    }
}
