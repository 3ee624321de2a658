/*
 * Gives views in a SelectLanguage page a #333333 background when a Page above it carries the dark
 * pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:43", "Page:dark SelectLanguage .container"),
 CssBody("background-color: #333333;")]
class PageDarkSelectLanguageContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
        if(view is null) return false;
        // Because the climb starts at the parent, the SelectLanguage view itself is never the Page
        // tested for dark; only the views above it are.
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
		
    view.Css.BackgroundColor = "#333333";


        return Task.CompletedTask;
    }
}
