/*
 * Swaps a ChatButton's chat icon to the dark image when a dark-mode view encloses the button.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", ".dark-mode ChatButton .chat-icon"),
 CssBody("background-image: url(Images/chat-dark.png);")]
class DarkModeChatButtonChatIconCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The dark-mode search starts from the button found here, so a dark-mode view lying
        // between the target and the button does not count.
        view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.BackgroundImagePath = "Images/chat-dark.png";


        return Task.CompletedTask;
    }
}
