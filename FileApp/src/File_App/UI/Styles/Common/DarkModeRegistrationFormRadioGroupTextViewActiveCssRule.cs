/*
 * Sets full opacity on an active TextView in a RegistrationForm radio-group when the form is under
 * a dark-mode view.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", ".dark-mode RegistrationForm .radio-group TextView:active"),
 CssBody("opacity: 1;")]
class DarkModeRegistrationFormRadioGroupTextViewActiveCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only a TextView whose pseudo state contains active as a whole word gets past this check,
        // and the cast in Apply depends on it.
        if(view is not TextView || !view.PseudoCssState.ContainsWholeWord("active"))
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
		var view = (TextView)viewResult;
	
    view.Css.Opacity = 1f;


        return Task.CompletedTask;
    }
}
