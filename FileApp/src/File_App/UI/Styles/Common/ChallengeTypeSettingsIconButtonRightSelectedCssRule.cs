/*
 * Applies the selected colours #32BDD2 and #FFFFFF to a right icon button on the
 * ChallengeTypeSettings page, along with the shared 60 by 30 size, font size 12, bottom padding 8
 * and vertical margin 5.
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
    [CssBody(@"background-color: #32BDD2; font-size: 12px; color: #FFFFFF; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    internal class ChallengeTypeSettingsIconButtonRightSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A missing ChallengeTypeSettings ancestor gives null, and the rule then reports no
            // match.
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
            // Arguments are all, horizontal and vertical: top and bottom get 5 and right and left
            // get 0.
            view.Css.Margin(null, 0, 5);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#FFFFFF";
            return Task.CompletedTask;
        }
    }
}
