/*
 * Turns ChatButton chat text white when a Page above the button carries the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", "Page:dark ChatButton .chat-text"),
 CssBody("color: white;")]
class PageDarkChatButtonChatTextCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
        if(view is null) return false;
        view = view.parent;
        while (true)
        {
            if(view is null) return false;
            // A Page without dark does not stop the climb, so a dark Page higher up still matches,
            // even one above a non-dark Page.
            if(view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
break;
            view = view.parent;
        }

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.TextColor = Colors.White;


        return Task.CompletedTask;
    }
}
