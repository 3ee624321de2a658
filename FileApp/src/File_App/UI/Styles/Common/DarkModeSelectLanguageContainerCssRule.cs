/*
 * Gives views inside a SelectLanguage page a dark grey background when that page sits under a
 * dark-mode view.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:43", ".dark-mode SelectLanguage .container"),
 CssBody("background-color: #333333;")]
class DarkModeSelectLanguageContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // No container class is checked here; the walk is only SelectLanguage, then a dark-mode
        // view above it.
        view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
		
    view.Css.BackgroundColor = "#333333";


        return Task.CompletedTask;
    }
}
