/*
 * Styles an unselected right icon button on the ChallengeTypeSettings page with a 60 by 30 size,
 * font size 12, bottom padding 8, vertical margin 5, background #D9DDED and text #755985, for any
 * view under that page.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "ChallengeTypeSettings .IconButtonRight")]
    [CssBody(@"background-color: #D9DDED; font-size: 12px; color: #755985; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    internal class ChallengeTypeSettingsIconButtonRightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The IconButtonRight class is not checked here; any view with a ChallengeTypeSettings
            // ancestor matches.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 60;
            view.Css.Font.Size = 12;
            view.Css.Padding.Bottom = 8;
            // Null skips the all-sides value, 0 sets right and left, and 5 sets top and bottom,
            // mirroring "margin: 5px 0".
            view.Css.Margin(null, 0, 5);
            view.Css.BackgroundColor = "#D9DDED";
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }
}
