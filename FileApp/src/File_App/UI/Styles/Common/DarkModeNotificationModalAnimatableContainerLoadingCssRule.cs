/*
 * Greys the text of views under the Container of a dark-mode NotificationModal's Animatable view.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("App.UI/Styles/Features/Definition.scss:40", ".dark-mode NotificationModal #Animatable #Container #Loading"),
 CssBody("color: #595959;")]
class DarkModeNotificationModalAnimatableContainerLoadingCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The target's own id is not tested; Matches only walks the ancestors Container,
        // Animatable, NotificationModal and dark-mode, in that nesting order.
        view = CssEngine.FindParentById(view, "Container");
        if(view is null) return false;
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
		
    view.Css.TextColor = "#595959";


        return Task.CompletedTask;
    }
}
