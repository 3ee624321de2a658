/*
 * Opens the examples filter as a slide-up popup, passing the command's current word as its
 * argument.
 */
using System.Threading.Tasks;
using UI.Pages;
using Zebble;
using Zebble.Device;

namespace Domain.Services
{
    class ExamplesCommand : Command
    {
        public override Task Run()
        {
            return Nav.ShowPopUp(new ExamplesFilter(), new { Word }, PageTransition.SlideUp);
        }
    }
}
