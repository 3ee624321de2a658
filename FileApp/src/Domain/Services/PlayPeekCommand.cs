/*
 * Speaks the tag-stripped word in Args and then opens a peek view for it.
 */
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Pages;
using System.Linq;

namespace Domain.Services
{
    class PlayPeekCommand : PlayCommand
    {
        public override async Task Run()
        {
            // Errors from the button reset are ignored so that speech still runs.
            try { WordContent.EvaluateJavaScriptFunction("resetPronounceButtons"); } catch { }

            var word = Args.RemoveHtmlTags();
            var item = Words.FindByText(word);

            // A known word is spoken from its entry. Otherwise, the raw text is spoken in the
            // background and the first search result, if any, is peeked.
            if (item != null)
                Pronouncer.Speak(item);
            else
            {
                Pronouncer.Speak(null, word).RunInParallel();
                item = Words.Search(word).FirstOrDefault();
            }

            if (item != null)
                await PeekViewLearn.ShowAndWait(item);
        }
    }
}
