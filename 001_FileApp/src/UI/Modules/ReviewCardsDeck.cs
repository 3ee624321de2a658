using Domain;
using System.Threading.Tasks;

namespace UI.Modules;

public class ReviewCardsDeck : PitchableCardsDeck<ReviewCards>
{
    protected override ReviewCards CreateCards() { var u = UserSession.Current; System.Console.WriteLine($"DBG learnings={u.Learnings.Count} active={u.Learnings.Active().Length} due={u.Learnings.Due().Length} avail={u.Learnings.Due().Count(c => c.IsAvailable())} ess={Personalization.GetAllEssentialSubjects().Length} allw={Personalization.GetAllEssentialSubjects().SelectMany(x => x.GetWords()).Count()}"); return ReviewCards.Renew(); } // DBGTEMP

    public bool IsCompletelyEmpty() => Cards.IsCompletelyEmpty();

    /// <summary>
    /// The badge is updated after each activation so it reflects the cards left.
    /// </summary>
    protected override async Task ActivateNext()
    {
        await base.ActivateNext();
        Cards.UpdateBadge();
    }
}
