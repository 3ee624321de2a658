/*
 * Sets repeat.png as the background image for views nested inside a Preferences page. Matches
 * tests for that page, and Apply writes the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:141", @"Preferences .icon-repeat")]
    [CssBody(@"background-image: url(""Images/Icons/black/repeat.png"");")]
    internal class PreferencesIconRepeat_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Any view with a Preferences ancestor matches. A null lookup, meaning no such page,
            // returns false.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The assignment needs no waiting, hence the finished task.
            view.Css.BackgroundImagePath = @"Images/Icons/black/repeat.png";
            return Task.CompletedTask;
        }
    }
}
