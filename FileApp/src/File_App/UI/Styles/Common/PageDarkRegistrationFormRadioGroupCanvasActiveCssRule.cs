/*
 * Fills an active Canvas in a RegistrationForm radio-group with #32BDD2 when a Page above the form
 * has the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", "Page:dark RegistrationForm .radio-group Canvas:active"),
 CssBody("background: #32BDD2;")]
class PageDarkRegistrationFormRadioGroupCanvasActiveCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // A Canvas lacking the whole word active in its pseudo state fails at once, before any
        // ancestor is searched, and this also guards the cast in Apply.
        if(view is not Canvas || !view.PseudoCssState.ContainsWholeWord("active"))
 return false;
        view = CssEngine.FindParentByCssClass(view, "radio-group");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
        if(view is null) return false;
        // The search for a dark Page starts above the form.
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
	
    view.Css.BackgroundColor = "#32BDD2";


        return Task.CompletedTask;
    }
}
