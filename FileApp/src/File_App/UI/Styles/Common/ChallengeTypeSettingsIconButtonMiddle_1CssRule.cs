/*
 * Gives an unselected middle icon button on the ChallengeTypeSettings page square corners by
 * zeroing all four border radii, once Matches finds that page above the view.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:116", "ChallengeTypeSettings .IconButtonMiddle")]
    [CssBody(@"border-top-left-radius: 0px; border-bottom-left-radius: 0px; border-top-right-radius: 0px; border-bottom-right-radius: 0px;")]
    internal class ChallengeTypeSettingsIconButtonMiddle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the page ancestor decides the match. Null means the view is outside
            // ChallengeTypeSettings.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopLeft = 0;
            view.Css.BorderRadius.BottomLeft = 0;
            view.Css.BorderRadius.TopRight = 0;
            // All four corners are written, so no radius from earlier styling survives on any
            // side.
            view.Css.BorderRadius.BottomRight = 0;
            return Task.CompletedTask;
        }
    }
}
