/*
 * Sets opacity 1 on an active TextView in a RegistrationForm radio-group when a Page above the
 * form has the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:42", "Page:dark RegistrationForm .radio-group TextView:active"),
 CssBody("opacity: 1;")]
class PageDarkRegistrationFormRadioGroupTextViewActiveCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only a TextView with active as a whole word in its pseudo state passes, so the cast to
        // TextView in Apply holds.
        if(view is not TextView || !view.PseudoCssState.ContainsWholeWord("active"))
 return false;
        view = CssEngine.FindParentByCssClass(view, "radio-group");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
        if(view is null) return false;
        // The climb skips Pages without dark and stops at the first Page that has it.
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
		var view = (TextView)viewResult;
	
    view.Css.Opacity = 1f;


        return Task.CompletedTask;
    }
}
