using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's Learn card: the next word to learn, with its picture and meaning. The learning deck
    /// sets the word of its active card; until then, the first word kept for later is shown.
    /// </summary>
    class LearnComponent : ViewModel
    {
        public static readonly Bindable<Word> NextWord = new();
        public Bindable<string> Image => NextWord.Get(x => x is null ? null : UrlDiscovery.GetImagesAIUrl(x.PrimarySenseId));
        public Bindable<string> Meaning => NextWord.Get(x => x?.PrimaryTranslationOrDefinition().Summarize(60));

        public void LoadWord() => NextWord.Set(NextWord.Value ?? Knowledge.StartLater().FirstOrDefault()?.Word);

        public Task Tap() => Learn.Launch();
    }
}
