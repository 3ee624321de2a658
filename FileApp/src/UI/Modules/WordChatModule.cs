namespace UI.Modules;

using System;
using System.Threading.Tasks;
using Domain;
using Domain.Chat;

/// <summary>
/// Practice chat on one word at a time: each word is headed by its title and opened by Lexi with
/// an example. The next word comes from the given picker; null means no word is left.
/// </summary>
class WordChatModule : ChatModule<WordConversation>
{
    readonly Func<Learning> SelectNextWord;

    public WordChatModule(Func<Learning> selectNextWord) => SelectNextWord = selectNextWord;

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        EndMessage();
        await Messages.ClearChildren();
        await StartNextWord();
    }

    /// <summary>
    /// Cuts off Lexi's current reply, then opens the conversation on the next word.
    /// </summary>
    public async Task StartNextWord()
    {
        var next = SelectNextWord();
        if (next == null) return;

        StopLexi();
        Learning = next;
        await CreateTitle(Word);
        await Conversation.Open(Word);
    }
}
