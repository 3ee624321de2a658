/*
 * Resets the page's pronounce buttons, ignoring any error, then speaks the current word.
 */
using System.Threading.Tasks;
using UI.Pages;

namespace Domain.Services
{
    class PronounceCommand : PlayCommand
    {
        public override async Task Run()
        {
            try { WordContent.EvaluateJavaScriptFunction("resetPronounceButtons"); } catch { }

            Pronouncer.Speak(Word);
        }
    }
}
