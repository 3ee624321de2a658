namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Zebble;

/// <summary>
/// The word a chat is about, shown above its messages; tapping it opens the word's definition.
/// </summary>
class ChatWordTitle : Stack
{
    readonly Word Word;

    public ChatWordTitle(Word word)
    {
        Word = word;
        this.Padding(10).On(x => x.Tapped, () => VM.Pages.NewLearn.Launch(word));
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(new WordText { Text = Word.ToString(), TextAlignment = Alignment.Center });
    }
}
