/*
 * Rounds the right corners of an unselected right icon button on the Preferences page to 15 and
 * squares its left ones, once Matches finds a Preferences ancestor.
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
    [CssSelector("", "Preferences .IconButtonRight")]
    [CssBody(@"border-top-right-radius: 15px; border-bottom-right-radius: 15px; border-top-left-radius: 0px; border-bottom-left-radius: 0px;")]
    internal class PreferencesIconButtonRight_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This looks only for the Preferences page, not for the IconButtonRight class.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopRight = 15;
            view.Css.BorderRadius.BottomRight = 15;
            view.Css.BorderRadius.TopLeft = 0;
            // Setting the left corners to 0 overwrites any radius already there, leaving the curve
            // on the right.
            view.Css.BorderRadius.BottomLeft = 0;
            return Task.CompletedTask;
        }
    }

}
