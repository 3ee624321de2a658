/*
 * Pitchable deck that builds a new LearnCards source each time it rebuilds.
 */
using Domain;

namespace UI.Modules;

class LearnCardsDeck : PitchableCardsDeck<LearnCards>
{
    protected override LearnCards CreateCards()
    {
        return new LearnCards();
    }
}
