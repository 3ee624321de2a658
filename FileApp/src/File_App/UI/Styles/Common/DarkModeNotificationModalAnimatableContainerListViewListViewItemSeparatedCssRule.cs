/*
 * Gives a ListViewItem in the separated state a width-1 #191919 top border when it lies in the
 * list inside the dark-mode NotificationModal's Animatable Container.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("", ".dark-mode NotificationModal #Animatable #Container ListView ListViewItem:separated"),
 CssBody("border-top: 1px #191919;")]
class DarkModeNotificationModalAnimatableContainerListViewListViewItemSeparatedCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only a ListViewItem whose pseudo state holds the whole word separated passes, and any
        // other view is rejected before the ancestor walk starts.
        if(view is not ListViewItem || !view.PseudoCssState.ContainsWholeWord("separated"))
 return false;
        view = CssEngine.FindParentByType<ListView>(view);
        if(view is null) return false;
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

    public override Task Apply(View _view)
    {
		var view = (ListViewItem)_view;
        // Only the top edge is given width 1; the other edges keep the Border's default values.
        view.Css.Border = new()
        {
            Top = 1f,
            Color = "#191919"
        };


        return Task.CompletedTask;
    }
}
