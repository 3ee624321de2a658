/*
 * Sets #595959 text colour on views under the Animatable Container of a NotificationModal when a
 * Page above the modal has the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:40", "Page:dark NotificationModal #Animatable #Container #Loading"),
 CssBody("color: #595959;")]
class PageDarkNotificationModalAnimatableContainerLoadingCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Matches walks only the ancestors, in order Container, Animatable, the modal, then a dark
        // Page; the target's own Loading id is not tested.
        view = CssEngine.FindParentById(view, "Container");
        if(view is null) return false;
        view = CssEngine.FindParentById(view, "Animatable");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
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
		
    view.Css.TextColor = "#595959";


        return Task.CompletedTask;
    }
}
