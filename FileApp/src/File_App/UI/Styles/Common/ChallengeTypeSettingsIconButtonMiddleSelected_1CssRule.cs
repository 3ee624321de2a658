/*
 * Squares all four corners of a selected middle icon button on the ChallengeTypeSettings page, for
 * any view that Matches places under that page.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:116", "ChallengeTypeSettings .IconButtonMiddleSelected")]
    [CssBody(@"border-top-left-radius: 0px; border-bottom-left-radius: 0px; border-top-right-radius: 0px; border-bottom-right-radius: 0px;")]
    internal class ChallengeTypeSettingsIconButtonMiddleSelected_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Returns false when no ChallengeTypeSettings ancestor exists; the class in the
            // selector is not checked here.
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
            // Setting every radius to 0 overwrites any rounding already on the view, so the middle
            // button's corners end up square.
            view.Css.BorderRadius.BottomRight = 0;
            return Task.CompletedTask;
        }
    }
}
