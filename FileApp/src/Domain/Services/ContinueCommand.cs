/*
 * Stops any pronunciation in progress, then navigates forward to the goal setting reminder page.
 */
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace Domain.Services
{
    class ContinueCommand : Command
    {
        public override async Task Run()
        {
            await Pronouncer.Stop();
            await Nav.Forward<GoalSettingReminder>();
        }
    }
}
