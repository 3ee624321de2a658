/*
 * Paints the ChatButton row container #191919 when a Page in the button's ancestry is in the dark
 * pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", "Page:dark ChatButton .row-container"),
 CssBody("background-color: #191919;")]
class PageDarkChatButtonRowContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
        if(view is null) return false;
        // Here dark is a pseudo state on a Page, not a CSS class, so it is tested in this loop
        // rather than by a CssEngine lookup.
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
		
    view.Css.BackgroundColor = "#191919";


        return Task.CompletedTask;
    }
}
