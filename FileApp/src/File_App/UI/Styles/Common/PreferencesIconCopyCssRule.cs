/*
 * Sets copy.png as the background image of views within a Preferences page. Matching needs only
 * that ancestor, and Apply assigns the path.
 */
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:134", @"Preferences .icon-copy")]
    [CssBody(@"background-image: url(""Images/Icons/black/copy.png"");")]
    internal class PreferencesIconCopyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null lookup ends the match with false. Any Preferences ancestor is enough for
            // true.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The work is synchronous, so the completed task is returned.
            view.Css.BackgroundImagePath = @"Images/Icons/black/copy.png";
            return Task.CompletedTask;
        }
    }
}
