/*
 * Speaks the pronounce text of a word sense or quote named in Args, and resets the page's
 * pronounce buttons when speech ends.
 */
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Pages;

namespace Domain.Services
{
    class PlayCommand : Command
    {
        public override async Task Run()
        {
            try
            {
                string text = null;
                // For example, "Quote/42" gives type "Quote" and id "42". Without a slash, both
                // type and id are the whole string.
                var type = Args.Split('/').First();
                string id = Args.Split('/').Last();

                if (type == nameof(WordSense))
                    text = (await Word.GetSense(id))?.GetPronounceText();
                else if (type == nameof(Quote))
                    text = (await Word.Quotes()).FirstOrDefault(v => v.GetId() == id)?.GetPronounceText();

                // An unknown type, a missing sense, or no quote with that id leaves text empty, so
                // an error is logged and nothing is spoken.
                if (text.LacksValue())
                {
                    Device.Log.Error("No text found to pronounce!");
                    return;
                }

                Pronouncer.Speak(null, text, () => WordContent.EvaluateJavaScriptFunction("resetPronounceButtons"));
            }
            catch (System.Exception ex)
            {
                // Any failure is reported here instead of propagating to the caller.
                await ex.Report();
            }
        }
    }
}
