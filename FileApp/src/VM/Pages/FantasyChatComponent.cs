/*
 * Has one action: tapping "more" moves forward to the Friends page.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    public class FantasyChatComponent : ViewModel
    {
        public Task TapMore() => Forward<Friends>();
    }
}
