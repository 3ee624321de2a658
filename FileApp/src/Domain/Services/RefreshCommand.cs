using System;
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Slide;
using UI.Modules;
using UI.Pages;

namespace Domain.Services
{
    class RefreshCommand : Command
    {
        /// <summary>
        /// Reloads the definition page only when online and that page is current.
        /// </summary>
        public override async Task Run()
        {
            if (await UIContext.IsOffline())
            {
                Alert.Toast("Failed to connect.").RunInParallel();
                return;
            }

            if (Nav.CurrentPage is Definition page)
                await Nav.Reload();
        }
    }
}
