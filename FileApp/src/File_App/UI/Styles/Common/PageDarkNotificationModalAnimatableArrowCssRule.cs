/*
 * Gives views under a NotificationModal's Animatable view a #828BAA background when a Page above
 * the modal has the dark pseudo state; the target's own Arrow id is not tested in Matches.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:2", "Page:dark NotificationModal #Animatable #Arrow"),
 CssBody("background-color: #828BAA;")]
class PageDarkNotificationModalAnimatableArrowCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Animatable must lie below the NotificationModal, and the search for a dark Page begins
        // at the modal's parent.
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
		
    view.Css.BackgroundColor = "#828BAA";


        return Task.CompletedTask;
    }
}
