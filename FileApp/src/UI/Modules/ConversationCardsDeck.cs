/*
 * Deck over the ConversationChallenge view model. It rebuilds when the conversation changes and
 * when it is first shown. The cards are built from the answer when one is set, else from the
 * conversation.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules;

class ConversationCardsDeck : CardsDeck<Domain.ConversationCards>
{
    public ConversationCardsDeck() => this.Height(Length.AutoStrategy.Content);

    static VM.Pages.ConversationChallenge Model => Zebble.Mvvm.ViewModel.The<VM.Pages.ConversationChallenge>();

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        Model.Conversation.Changed += Recreate;
        await WhenShown(Recreate);
    }

    public override void Dispose()
    {
        // Unsubscribes so the shared view model stops calling Recreate on a disposed deck.
        Model.Conversation.Changed -= Recreate;
        base.Dispose();
    }

    protected override Domain.ConversationCards CreateCards()
    {
        return Model.Answer.Value == null ? new(Model.Conversation) : new(Model.Answer);
    }
}
