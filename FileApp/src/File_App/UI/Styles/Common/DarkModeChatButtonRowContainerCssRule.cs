/*
 * Paints the ChatButton row container a near-black background when the button sits inside a
 * dark-mode view.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", ".dark-mode ChatButton .row-container"),
 CssBody("background-color: #191919;")]
class DarkModeChatButtonRowContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // This is the same two-step ancestor walk as the other ChatButton dark-mode rules: the
        // button first, then a dark-mode view above it.
        view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.BackgroundColor = "#191919";


        return Task.CompletedTask;
    }
}
