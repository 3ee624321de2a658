/*
 * Navigates forward to the subscription page.
 */
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Pages;

namespace Domain.Services
{
    class SubscribeCommand : Command
    {
        public override Task Run() => Nav.Forward<Subscribe>();
    }
}
