/*
 * Styles the LogoutLink element on the ChallengeTypeSettings page with a top margin of 5 and a
 * 1-unit top border in #D9DDED. Matches accepts any view under that page.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:120", "ChallengeTypeSettings #LogoutLink")]
    [CssBody(@"border-top: 1px solid #D9DDED; margin-top: 5px;")]
    internal class ChallengeTypeSettingsLogoutLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The LogoutLink id is not checked in this method. Only the page ancestor is required.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 5;
            // Assigning a new Border object replaces the view's whole border with one that sets
            // only Top and Color, matching "border-top: 1px solid #D9DDED".
            view.Css.Border = new Border { Top = 1, Color = "#D9DDED" };
            return Task.CompletedTask;
        }
    }
}
