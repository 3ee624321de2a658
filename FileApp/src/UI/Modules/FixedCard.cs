/*
 * Padded card that starts its own answer, without awaiting it, when activated.
 */
using VM.Pages;
using Zebble;

namespace UI.Modules;

abstract class FixedCard : BaseCard
{
    public FixedCard() => this.Padding(15);

    internal override void Activate()
    {
        base.Activate();
        Answer().RunInParallel();
    }
}
