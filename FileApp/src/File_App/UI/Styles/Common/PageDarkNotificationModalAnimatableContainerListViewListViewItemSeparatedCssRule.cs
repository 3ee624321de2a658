/*
 * Adds a width-1 #191919 top border to separated ListViewItems in the notification list when a
 * Page above the NotificationModal is in the dark pseudo state.
 */
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common;

[Olive.EscapeGCop("Auto-generated"),
 CssSelector("", "Page:dark NotificationModal #Animatable #Container ListView ListViewItem:separated"),
 CssBody("border-top: 1px #191919;")]
class PageDarkNotificationModalAnimatableContainerListViewListViewItemSeparatedCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The item must be a ListViewItem with separated as a whole word in its pseudo state, and
        // the cast to ListViewItem in Apply relies on this test.
        if(view is not ListViewItem || !view.PseudoCssState.ContainsWholeWord("separated"))
 return false;
        // Ancestors are matched innermost first: ListView, Container, Animatable,
        // NotificationModal, then a dark Page above the modal.
        view = CssEngine.FindParentByType<ListView>(view);
        if(view is null) return false;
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

    public override Task Apply(View _view)
    {
		var view = (ListViewItem)_view;
        view.Css.Border = new()
        {
            Top = 1f,
            Color = "#191919"
        };


        return Task.CompletedTask;
    }
}
