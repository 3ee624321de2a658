/*
 * Gives views in a RegistrationForm radio-group a width-1 #32BDD2 border, a #191919 fill and
 * radius 8 when a Page above the form has the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", "Page:dark RegistrationForm .radio-group Canvas"),
 CssBody("border: 1px solid #32BDD2; background: #191919; border-radius: 8px;")]
class PageDarkRegistrationFormRadioGroupCanvasCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The radio-group comes first, then a RegistrationForm above it, then a climb from the
        // form's parent to the first Page with dark; any missing step returns false.
        view = CssEngine.FindParentByCssClass(view, "radio-group");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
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

    public override Task Apply(View viewResult)
    {
		var view = (Canvas)viewResult;
        view.Css.Border = new Border(1f, "#32BDD2");


		
    view.Css.BackgroundColor = "#191919";

		
    view.Css.BorderRadius = 8f;


        return Task.CompletedTask;
    }
}
