/*
 * Restyles the Container inside a NotificationModal's Animatable view under dark mode with a dark
 * grey fill, a border of width 2 and rounded corners.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:37", ".dark-mode NotificationModal #Animatable #Container"),
 CssBody("background-color: #333333; border: 2px #828BAA; border-radius: 10px;")]
class DarkModeNotificationModalAnimatableContainerCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Each lookup starts from the previous hit, so the chain must nest in this order:
        // Animatable inside NotificationModal inside a dark-mode view.
        view = CssEngine.FindParentById(view, "Animatable");
        if(view is null) return false;
        view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
        if(view is null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if(view is null) return false;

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
