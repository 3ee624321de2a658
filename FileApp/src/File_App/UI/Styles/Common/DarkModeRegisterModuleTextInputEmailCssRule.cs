/*
 * Styles the TextInput with id Email that sits inside a RegisterModule under an ancestor with the
 * dark-mode class, giving it a dark grey background and a one-pixel lighter grey border. The
 * view's own type and id are tested before any ancestor walk.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Modules;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", ".dark-mode RegisterModule TextInput#Email")]
    [CssBody("background-color: #333333; border: 1px solid #595959;")]
    class DarkModeRegisterModuleTextInputEmailCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Testing the view itself first lets every view other than the Email input fail at
            // once, without climbing the tree.
            if (!(view is TextInput && view.Id == "Email")) return false;
            view = CssEngine.FindParentByType<RegisterModule>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextInput)untypedView;

            view.Css.BackgroundColor = "#333333";
            // One Border with width 1 and a single colour stands for the "1px solid" shorthand.
            view.Css.Border = new Border(width: 1f, color: "#595959");
            
            return Task.CompletedTask;
        }
    }
}
