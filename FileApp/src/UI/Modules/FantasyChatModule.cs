namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Domain.Chat;
using Olive;
using Zebble;

/// <summary>
/// Chat with a person of the subjects (a writer, a scientist, ...), who answers in character. When
/// a quote of that person is given, the chat starts from it. The person's picture heads the
/// messages.
/// </summary>
class FantasyChatModule : ChatModule<FantasyConversation>
{
    protected Subject Person;
    readonly Quote Quote;

    public FantasyChatModule(Subject person, Quote quote)
    {
        Person = person;
        Quote = quote;
    }

    protected virtual int ImageSize => 160;

    protected override string Party => Person?.Name ?? base.Party;

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        EndMessage();
        await Messages.ClearChildren();

        var picture = new ImageView().Size(ImageSize).BorderRadius(ImageSize / 2).Path(Person?.GetImage());
        await Messages.Add(new Center().Set(x => x.Add(picture).RunInParallel()));

        // A chat challenge picks its person later and starts the conversation itself.
        if (Person != null) await Conversation.Open(Person, Quote, Word);
    }

    /// <summary>
    /// Newlines become "…" and runs collapse, so each message is one line, e.g. "a\n\nb" gives
    /// "Me: a…b".
    /// </summary>
    public string GetShareString() => Conversation.ExchangedMessages.Select(x => (x.Role == "user" ? "Me" : Party) + ": " +
        x.Content.Replace("\n", "…").KeepReplacing("……", "…") + "\n").ToLinesString();
}
