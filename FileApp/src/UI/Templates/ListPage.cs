/*
 * A Default page whose body has no padding. The padding is set before the base initialization
 * runs.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Templates
{
    public class ListPage : Default
    {
        public async override Task OnInitializing()
        {
            Body.Padding(0);
            await base.OnInitializing();
        }
    }
}
