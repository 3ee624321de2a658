/*
 * Gives views under the container class of a SelectLanguage page a #333333 fill and a width-1
 * #595959 border when a Page above it has the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:43", "Page:dark SelectLanguage .container #SearchBox"),
 CssBody("background-color: #333333; border: 1px solid #595959;")]
class PageDarkSelectLanguageContainerSearchBoxCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Matches tests the container class, then SelectLanguage, then a dark Page; the target's
        // own SearchBox id is not checked here.
        view = CssEngine.FindParentByCssClass(view, "container");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
        if(view is null) return false;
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

		
    view.Css.Border = new Border(1f, "#595959");


        return Task.CompletedTask;
    }
}
