/*
 * Clears the top margin of an ImageView inside the LogoutLink element on the Preferences page.
 * Matches checks two ancestors in turn, and Apply writes a single margin value.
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
    [CssSelector("App.UI/Styles/Templates/_Core.scss:120", "Preferences #LogoutLink ImageView")]
    [CssBody(@"margin-top: 0;")]
    internal class PreferencesLogoutLinkImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The first search looks for an ancestor with the id LogoutLink; null ends the match
            // at once.
            view = CssEngine.FindParentById(view, @"LogoutLink");
            if (view == null)
                return false;
            // The second search starts from the LogoutLink view that was found, so the Preferences
            // page must enclose that link, not just the image.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast needs an ImageView. Any other view type throws InvalidCastException,
            // because Matches does not test the view's type.
            var view = ((ImageView)untypedView);
            view.Css.Margin.Top = 0;
            return Task.CompletedTask;
        }
    }
}
