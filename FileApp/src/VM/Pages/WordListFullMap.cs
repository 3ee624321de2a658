/*
 * Full-screen word list map whose help tap opens the handbook popup.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    class WordListFullMap : FullScreen
    {
        public static Task Launch() => Forward<WordListFullMap>();

        public Task TapHelp() => HandBookPopUp.Launch();
    }
}
