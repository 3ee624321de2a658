/*
 * Fills an active Canvas in a RegistrationForm's radio-group with the accent colour when the form
 * sits inside a dark-mode view.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", ".dark-mode RegistrationForm .radio-group Canvas:active"),
 CssBody("background: #32BDD2;")]
class DarkModeRegistrationFormRadioGroupCanvasActiveCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Rejects anything that is not a Canvas with active as a whole word in its pseudo state,
        // and this type check is what makes the cast in Apply hold.
        if(view is not Canvas || !view.PseudoCssState.ContainsWholeWord("active"))
 return false;
        view = CssEngine.FindParentByCssClass(view, "radio-group");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

        return true;
    }

    public override Task Apply(View viewResult)
    {
		var view = (Canvas)viewResult;
	
    view.Css.BackgroundColor = "#32BDD2";


        return Task.CompletedTask;
    }
}
