/*
 * Swaps a ChatButton's chat icon to the dark image when some Page above the button has dark in its
 * pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", "Page:dark ChatButton .chat-icon"),
 CssBody("background-image: url(Images/chat-dark.png);")]
class PageDarkChatButtonChatIconCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
        if(view is null) return false;
        // Climbs from the button's parent to the first Page whose pseudo state has dark as a whole
        // word, and returns false on reaching the root.
        view = view.parent;
        while (true)
        {
            if(view is null) return false;
            if(view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
break;
            view = view.parent;
        }

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.BackgroundImagePath = "Images/chat-dark.png";


        return Task.CompletedTask;
    }
}
