/*
 * List row that sets its 80 height, padding and light bottom border in code, and overrides
 * ApplyCssToBranch to finish at once without styling its branch.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    public class ListViewItem<T> : Zebble.ListViewItem<T>
    {
        static Color BorderColor = "#e6e6e6";

        public ListViewItem()
        {
            this.Border(bottom: 1, color: BorderColor)
                .Height(80).Padding(horizontal: 15, vertical: 10);
        }

        public override Task ApplyCssToBranch(bool skipUnrendered = false) => Task.CompletedTask;
    }
}
