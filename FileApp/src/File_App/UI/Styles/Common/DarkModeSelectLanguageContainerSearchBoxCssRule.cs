/*
 * Gives the search box of a dark-mode SelectLanguage container a dark grey fill and a width-1
 * #595959 border.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:43", ".dark-mode SelectLanguage .container #SearchBox"),
 CssBody("background-color: #333333; border: 1px solid #595959;")]
class DarkModeSelectLanguageContainerSearchBoxCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The walk checks the container class, then SelectLanguage above it, then dark-mode above
        // that; the target's own SearchBox id is not tested in Matches.
        view = CssEngine.FindParentByCssClass(view, "container");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.BackgroundColor = "#333333";

		
    view.Css.Border = new Border(1f, "#595959");


        return Task.CompletedTask;
    }
}
