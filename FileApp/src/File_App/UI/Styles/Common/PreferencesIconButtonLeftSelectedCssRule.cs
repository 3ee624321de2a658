/*
 * Styles a selected left icon button on the Preferences page with a 60 by 30 size, font size 12,
 * bottom padding 8, vertical margin 5, background #32BDD2 and white text, for any view with a
 * Preferences ancestor.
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
    [CssSelector("", "Preferences .IconButtonLeftSelected")]
    [CssBody(@"background-color: #32BDD2; font-size: 12px; color: #FFFFFF; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    internal class PreferencesIconButtonLeftSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Preferences ancestor is checked, not the IconButtonLeftSelected class. Null
            // means no match.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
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
            // Matches "margin: 5px 0": top and bottom are 5, right and left are 0.
            view.Css.Margin(null, 0, 5);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#FFFFFF";
            // All the styling is synchronous, so Apply hands back a completed task.
            return Task.CompletedTask;
        }
    }
}
