using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's Learn card: a word the user chose to start later, with its picture and meaning.
    /// </summary>
    class LearnComponent : ViewModel
    {
        public readonly Bindable<Word> Word = new();
        public Bindable<string> Image => Word.Get(x => x is null ? null : UrlDiscovery.GetImagesAIUrl(x.PrimarySenseId));
        public Bindable<string> Meaning => Word.Get(x => x?.PrimaryTranslationOrDefinition().Summarize(60));

        public void LoadWord() => Word.Set(Knowledge.StartLater().FirstOrDefault()?.Word);

        public Task Tap() => Word.Value is null ? Task.CompletedTask : NewLearn.Launch(Word.Value);
    }
}
