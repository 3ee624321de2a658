/*
 * Flattens the items of a lazily loaded Categories list. A ListViewItem gets a content-driven
 * height, zero padding and a new Border. Matches climbs parent links by hand because it must test
 * the ListView's pseudo state, and it then requires a Categories above that ListView.
 */
namespace File_App.UI.Styles.Common;

using System.Threading.Tasks;
using Olive;
using Zebble;
using global::UI.Pages;
using Zebble.Services;

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:43", "Categories ListView:lazy-loaded ListViewItem")]
[CssBody(@"height: calc(""Content""); padding: 0; border-bottom: 0;")]
class CategoriesListViewLazyLoadedListViewItemCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Starting at the parent means the view itself is never counted as the ListView.
        view = view.parent;

        while (true)
        {
            if (view is null) return false;
            // A ListView without the whole word lazy-loaded is passed over and the climb
            // continues, so an outer lazy-loaded ListView can still match. Running out of parents
            // returns false.
            if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;

            view = view.parent;
        }

        view = CssEngine.FindParentByType<Categories>(view);
        if (view is null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        // The cast throws InvalidCastException if the matched view is not a ListViewItem.
        var view = (ListViewItem)untypedView;
        view.Css.Height = Length.AutoStrategy.Content;
        view.Css.Padding(0, null, null, null, null, null, null);
        view.Css.Border = new Border { Color = "0" };

        return Task.CompletedTask;
    }
}
