/*
 * Applies review-format-icon.png as the background of views within a Preferences page. The match
 * depends only on that ancestor, and Apply assigns the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:138", @"Preferences .icon-review-format")]
    [CssBody(@"background-image: url(""Images/Icons/black/review-format-icon.png"");")]
    internal class PreferencesIconReviewFormatCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null result from the lookup means the view is outside any Preferences page, so the
            // rule does not apply.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is set synchronously, and a completed task is returned to the caller.
            view.Css.BackgroundImagePath = @"Images/Icons/black/review-format-icon.png";
            return Task.CompletedTask;
        }
    }
}
