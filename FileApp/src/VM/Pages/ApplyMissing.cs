/*
 * Full-screen view model holding one Data value, which Launch sets while moving forward to this
 * page.
 */
using static Domain.Sync;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Olive;

namespace VM.Pages
{
    public class ApplyMissing : FullScreen
    {
        public readonly Bindable<Data> Data = new();

        public static Task Launch(Data data) => ViewModel.Forward<ApplyMissing>(x => x.Data.Set(data));
    }
}
