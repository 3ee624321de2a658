/*
 * Curves the right corners of a selected right icon button on the ChallengeTypeSettings page to 15
 * and squares its left corners, for any view under that page.
 */
namespace File_App.UI.Styles.Common
{
    using global::System;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::Olive;
    using global::Zebble;
    using global::Zebble.Services;


    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("", "ChallengeTypeSettings .IconButtonRightSelected")]
    [CssBody(@"border-top-right-radius: 15px; border-bottom-right-radius: 15px; border-top-left-radius: 0px; border-bottom-left-radius: 0px;")]
    internal class ChallengeTypeSettingsIconButtonRightSelected_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the page type is tested. Null means the view is outside ChallengeTypeSettings.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopRight = 15;
            view.Css.BorderRadius.BottomRight = 15;
            view.Css.BorderRadius.TopLeft = 0;
            // The left corners are zeroed explicitly, so only the right side keeps a 15 radius.
            view.Css.BorderRadius.BottomLeft = 0;
            return Task.CompletedTask;
        }
    }
}
