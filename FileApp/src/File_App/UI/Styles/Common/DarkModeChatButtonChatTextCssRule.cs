/*
 * Turns ChatButton chat text white when a view with the dark-mode class encloses the button.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", ".dark-mode ChatButton .chat-text"),
 CssBody("color: white;")]
class DarkModeChatButtonChatTextCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Matches returns false at the first missing ancestor, so the rule applies only when a
        // ChatButton has a dark-mode view above it.
        view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.TextColor = Colors.White;


        return Task.CompletedTask;
    }
}
