/*
 * Gives the Container under a NotificationModal's Animatable view a #333333 fill, a width-2
 * #828BAA border and radius 10 when a Page above the modal has the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:37", "Page:dark NotificationModal #Animatable #Container"),
 CssBody("background-color: #333333; border: 2px #828BAA; border-radius: 10px;")]
class PageDarkNotificationModalAnimatableContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, "Animatable");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
        if(view is null) return false;
        // The climb begins above the modal and breaks at the first Page marked dark; Pages without
        // that state are passed over, and a null parent ends in false.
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
		
    view.Css.BackgroundColor = "#333333";

		
    view.Css.Border = new Border(2f, "#828BAA");

		
    view.Css.BorderRadius = 10f;


        return Task.CompletedTask;
    }
}
