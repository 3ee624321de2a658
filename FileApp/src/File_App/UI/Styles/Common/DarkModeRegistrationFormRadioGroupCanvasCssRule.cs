/*
 * Gives views under the radio-group of a RegistrationForm inside a dark-mode view a width-1
 * #32BDD2 border, a #191919 fill and a corner radius of 8.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", ".dark-mode RegistrationForm .radio-group Canvas"),
 CssBody("border: 1px solid #32BDD2; background: #191919; border-radius: 8px;")]
class DarkModeRegistrationFormRadioGroupCanvasCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The radio-group search comes first, then a RegistrationForm above it, then a dark-mode
        // view above that, and any missing link returns false.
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
        view.Css.Border = new Border(1f, "#32BDD2");


		
    view.Css.BackgroundColor = "#191919";

		
    view.Css.BorderRadius = 8f;


        return Task.CompletedTask;
    }
}
