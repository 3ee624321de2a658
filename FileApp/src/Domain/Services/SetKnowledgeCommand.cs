/*
 * Files the current word as known when Args is "knew" and as to-learn otherwise. It then clears
 * the page's buttons and leaves the definition page if it is in CheckExamples mode.
 */
using System.Threading.Tasks;
using UI;
using UI.Pages;

namespace Domain.Services
{
    class SetKnowledgeCommand : Command
    {
        public override async Task Run()
        {
            if (Args == "knew")
                UserSession.Knowledge.AddToKnew(Word);
            else
                UserSession.Knowledge.AddToLearn(Word);

            WordContent?.EvaluateJavaScriptFunction("configureButtons", "None");

            if (Definition.Mode == WordViewMode.CheckExamples)
                await Definition.Exit();
        }
    }
}
