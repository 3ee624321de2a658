/*
 * Pitchable deck over a renewed set of review cards that updates the review badge after each
 * activation and pitch.
 */
using Domain;
using System.Threading.Tasks;

namespace UI.Modules;

public class ReviewCardsDeck : PitchableCardsDeck<ReviewCards>
{
    protected override ReviewCards CreateCards() => ReviewCards.Renew();

    public bool IsCompletelyEmpty() => Cards.IsCompletelyEmpty();

    protected override async Task ActivateNext()
    {
        await base.ActivateNext();
        Cards.UpdateBadge();
    }
}
