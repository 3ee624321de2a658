/*
 * Removes the bottom margin of ListItemCard views inside the items of a lazily loaded Categories
 * list. Matches finds a ListViewItem first. From that item's parent it then climbs to a ListView
 * whose pseudo state holds lazy-loaded, and finally looks for a Categories.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Categories ListView:lazy-loaded ListViewItem ListItemCard")]
[CssBody("margin-bottom: 0;")]
class CategoriesListViewLazyLoadedListViewItemListItemCardCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<ListViewItem>(view);
        if (view is null) return false;
        // Starting above the item means the lazy-loaded ListView must enclose the ListViewItem; a
        // ListView nested inside the item is not considered.
        view = view.parent;

        while (true)
        {
            if (view is null) return false;
            if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;

            view = view.parent;
        }

        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The cast throws InvalidCastException if the view is not a ListItemCard.
        var me = ((ListItemCard)untypedView);
        me.Css.Margin.Bottom = 0;

        return Task.CompletedTask;
    }
}
