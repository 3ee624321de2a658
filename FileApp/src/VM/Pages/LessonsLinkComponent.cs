using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's link to the basic lessons, shown to non-beginners in place of the lessons list.
    /// </summary>
    class LessonsLinkComponent : ViewModel
    {
        public Task TapLink() => ScenariosMap.Launch(PageTransition.SlideForward);
    }
}
