/*
 * Deck of word cards that, after each activation, ticks the unrewarded ad selector unless the user
 * is a native child, has Pro, or the active card is missing, empty or completed. Callers can
 * remove a word from the source.
 */
using Domain;
using System.Threading.Tasks;

namespace UI.Modules;

public abstract class PitchableCardsDeck<TCards> : CardsDeck<TCards> where TCards : WordCards
{
    protected override async Task ActivateNext()
    {
        await base.ActivateNext();
        await Pitch();
    }

    protected virtual async Task Pitch()
    {
        if (!ShouldPitch()) return;

        await AdSelector.Unrewarded.Tick();
    }

    protected virtual bool ShouldPitch()
    {
        if (UserSession.Current.IsNativeChild()) return false;
        if (Zebble.Billing.BillingContext.Current.HasPro()) return false;
        if (ActiveCard == null) return false;
        if (ActiveCard is EmptyCard) return false;
        if (ActiveCard is CompletedCard) return false;
        return true;
    }

    public async void Remove(Word word)
    {
        Cards?.Remove(word);

        // If the removed word was already rendered as the prepared card, that card is removed and
        // the next one is prepared.
        if (NextCard?.Word == word)
        {
            await NextCard.RemoveSelf();
            await PrepareNext();
        }
    }

    internal bool Contains(Word word) => Cards.Contains(word);
}
