// Stand-in for the recycler list view plug-in: a list view with one row view per item of its data source.
using System.Linq;
using System.Threading.Tasks;

namespace Zebble
{
    public partial class RecyclerListViewItem<TSource> : ListViewItem<TSource> { }

    public partial class RecyclerListView<TSource, TItem> : ListView<TSource, TItem> where TItem : RecyclerListViewItem<TSource>, new()
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            if (DataSource.Any() && !ItemViews.Any()) await UpdateSource(DataSource);
        }

        /// <summary>The stand-in has no scroll position, so loading from the start is how it always loads.</summary>
        public Task UpdateSource(System.Collections.Generic.IEnumerable<TSource> source, bool loadFromStart) => UpdateSource(source);
    }
}
