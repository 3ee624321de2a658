/*
 * Curves the left corners of a selected left icon button on the ChallengeTypeSettings page to 15
 * and squares its right corners, for any view that Matches finds under that page.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:117", "ChallengeTypeSettings .IconButtonLeftSelected")]
    [CssBody(@"border-top-left-radius: 15px; border-bottom-left-radius: 15px; border-top-right-radius: 0px; border-bottom-right-radius: 0px;")]
    internal class ChallengeTypeSettingsIconButtonLeftSelected_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A null result means the view has no ChallengeTypeSettings ancestor, so the rule is
            // skipped.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopLeft = 15;
            view.Css.BorderRadius.BottomLeft = 15;
            // The right corners are set to 0 explicitly, which overwrites any radius already on
            // them, so only the left side stays curved.
            view.Css.BorderRadius.TopRight = 0;
            view.Css.BorderRadius.BottomRight = 0;
            return Task.CompletedTask;
        }
    }
}
