using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's link to the scenarios, shown to beginners in place of the scenarios list.
    /// </summary>
    class ScenariosLinkComponent : ViewModel
    {
        public Task TapLink() => Scenarios.Launch(PageTransition.SlideForward);
    }
}
