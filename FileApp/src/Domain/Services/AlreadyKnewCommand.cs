/*
 * Marks the word named before the first '|' in Args as known. The page's confirmKnown script
 * receives all its forms, quoted and comma-joined, and the user's knowledge records the word.
 */
using System.Threading.Tasks;
using UI;
using UI.Pages;
using UI.Slide;

namespace Domain.Services
{
    class AlreadyKnewCommand : Command
    {
        public override async Task Run()
        {
            var searchedWord = Words.FindByText(Args.Split('|')[0]);
            if (searchedWord == null) return;

            var forms = searchedWord.AllForms.ToString(",").WithWrappers("'", "'");
            WordContent?.EvaluateJavaScriptFunction("confirmKnown", forms);

            UserSession.Knowledge.AddToKnew(searchedWord);
        }
    }
}
