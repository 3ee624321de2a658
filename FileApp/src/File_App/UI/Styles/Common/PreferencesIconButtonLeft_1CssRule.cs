/*
 * Gives an unselected left icon button on the Preferences page left corners with a radius of 15
 * and square right corners, once a Preferences ancestor is found.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:117", "Preferences .IconButtonLeft")]
    [CssBody(@"border-top-left-radius: 15px; border-bottom-left-radius: 15px; border-top-right-radius: 0px; border-bottom-right-radius: 0px;")]
    internal class PreferencesIconButtonLeft_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The IconButtonLeft class is not tested here, only the enclosing page type.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopLeft = 15;
            view.Css.BorderRadius.BottomLeft = 15;
            view.Css.BorderRadius.TopRight = 0;
            // Forcing the right radii to 0 keeps the curve on the left side alone.
            view.Css.BorderRadius.BottomRight = 0;
            return Task.CompletedTask;
        }
    }
}
