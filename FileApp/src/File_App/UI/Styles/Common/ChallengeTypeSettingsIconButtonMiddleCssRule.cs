/*
 * Sets the unselected look of a middle icon button on the ChallengeTypeSettings page: 60 wide by
 * 30 high, font size 12, bottom padding 8, a vertical margin of 5, background #D9DDED and text
 * #755985. Matches admits any view under that page.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "ChallengeTypeSettings .IconButtonMiddle")]
    [CssBody(@"background-color: #D9DDED; font-size: 12px; color: #755985; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    internal class ChallengeTypeSettingsIconButtonMiddleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Any view with a ChallengeTypeSettings ancestor passes. The IconButtonMiddle class is
            // not tested in this method.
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
            // Margin(null, 0, 5) mirrors "margin: 5px 0": the arguments are all, horizontal and
            // vertical, so top and bottom take 5 while right and left take 0.
            view.Css.Margin(null, 0, 5);
            view.Css.BackgroundColor = "#D9DDED";
            // These two colours are the only values that differ from the selected variant, which
            // uses #32BDD2 and #FFFFFF with the same sizes.
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }
}
