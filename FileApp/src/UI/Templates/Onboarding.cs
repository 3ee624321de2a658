/*
 * A page without tabs whose body holds one Container with the Id "Container".
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Templates
{
    class Onboarding : NoTabs
    {
        public Container Container = new Container().Id("Container");

        public async override Task OnInitializing()
        {
            await base.OnInitializing();
            // The container is added after base initialization has run.
            await Body.Add(Container);
        }
    }
}
