/*
 * Base canvas for a deck of swipeable cards. CreateCards builds the source, and PrepareNext
 * renders its next card ahead of time as NextCard. ActivateNext promotes that card to ActiveCard,
 * brings it forward, fades it in and prepares the following card. When a card is dismissed, the
 * card type decides the next step: rebuild the deck, open Discover or advance. Each dismissal is
 * also counted in a daily total. Recreate rebuilds under the IsLoadingCards flag, and
 * OnNavigationStarted waits on that flag. A logout clears the deck.
 */
using Domain;
using System;
using System.Threading.Tasks;
using VM.Pages;
using Zebble;

namespace UI.Modules;

public abstract class CardsDeck<TCards> : Canvas where TCards : Cards
{
    /// <summary>
    /// True while Recreate is rebuilding: further Recreate calls return at once and
    /// OnNavigationStarted polls until it is false.
    /// </summary>
    private bool IsLoadingCards;
    protected TCards Cards;
    internal BaseCard ActiveCard, NextCard;

    public CardsDeck()
    {
        ClipChildren = false;
        this.Height(Length.AutoStrategy.Container);
        Zebble.Mvvm.ViewModel.The<Preferences>().OnLogOutHappened.RemoveActionHandler(ClearCards);
        // Every logout calls ClearCards on this deck.
        Zebble.Mvvm.ViewModel.The<Preferences>().OnLogOutHappened.Handle(ClearCards);
    }

    bool FirstNavigation = true;

    protected async Task PrepareNext()
    {
        var card = Cards.GetNext();

        // When the source is exhausted, NextCard is left as it was.
        if (card == null) return;

        NextCard = card.Render().On(x => x.Dismissed, OnDismissed);

        await NextCard.Assign(card).ConfigureAwait(false);
        await this.Add(NextCard).ConfigureAwait(false);
    }

    protected virtual async Task ActivateNext()
    {
        if (NextCard == null) return;
        ActiveCard = NextCard;

        // ActiveCard is already assigned here, but without a card source it is never shown or
        // activated.
        if (Cards == null) return;

        await ActiveCard.BringToFront().ConfigureAwait(false);
        ActiveCard.Activate();
        ActiveCard.Visible(true);
        _ = ActiveCard.Animate(x => x.Opacity(1).Scale(1));
        // Not awaited, so the new active card shows at once and the following card is rendered
        // about half a second later.
        Task.Delay(500).ContinueWith(x => PrepareNext());
        

        LearnComponent.NextWord.Set(ActiveCard.Word);
    }

    static UserKnowledge UserKnowledge => UserSession.Current.Knowledge;

    async Task OnDismissed((BaseCard Card, CardAnswer CardAnswer) args)
    {
        var (card, answer) = args;
        ActiveCard = null;

        if (card is NewCard)
        {
            // A new card whose word the knowledge already holds, certainly or uncertainly, causes
            // a rebuild instead of advancing.
            if (UserSession.Knowledge.CertainlyIncludes(card.Info.Learning) || UserSession.Knowledge.IsUncertain(card.Info.Learning))
            {
                Recreate();
                return;
            }
        }

        // Advancing only happens while this deck's page is the current host page, so dismissals on
        // a hidden page do not activate cards.
        if (card is CompletedCard && Cards as ConversationCards == null) Recreate();
        else if (card is EmptyCard) await Discover.Launch();
        else if (Nav.CurrentHostPage == Page) await ActivateNext();

        // Post-increment compares the old count: when the count is 10 the test passes and the
        // count becomes 11, so the pitch can run at most once a day.
        if (DailyCounter.ChallengeCards.Today++ == 10 && Domain.Chat.BuyProConversation.CanPitch()) await SellChatPage.Launch();
    }

    public async Task OnNavigationStarted(bool forceReload = false)
    {
        if (IsDisposing) return;
        FirstNavigation = false;

        while (IsLoadingCards) await Task.Delay(100);
        // Checked again because the deck may have been disposed during the wait.
        if (IsDisposing) return;

        // A deck with no children, or a forced reload, is rebuilt. Without a live active card, the
        // prepared card is activated, and if there is none the deck is rebuilt.
        if (CurrentChildren.None() || forceReload) Recreate();
        else if (NoActiveCard())
        {
            if (NoNextCard()) Recreate();
            else await ActivateNext();
        }
    }

    /// <summary>
    /// A missing or disposing card counts as absent.
    /// </summary>
    bool NoActiveCard() => ActiveCard?.IsDisposing ?? true;
    bool NoNextCard() => NextCard?.IsDisposing ?? true;

    public void Recreate()
    {
        if (IsLoadingCards) return;
        IsLoadingCards = true;
        // Runs in parallel, so Recreate returns before the rebuild finishes.
        this.SafeModifyDom(async () =>
        {
            try
            {
                await ClearChildren(disposeCurrentChildren: true);
                Cards = CreateCards();
                await PrepareNext();
                await ActivateNext();
            }
            finally
            {
                // Reset even if any step above throws, so later Recreate calls still run.
                IsLoadingCards = false;
            }
        }).RunInParallel();
    }

    public void ClearCards()
    {
        Cards?.ClearCards();
        this.SafeModifyDom(() => base.ClearChildren()).RunInParallel();
        ActiveCard = NextCard = null;
    }

    protected abstract TCards CreateCards();
}
