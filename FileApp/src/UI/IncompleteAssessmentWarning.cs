/*
 * Tappable warning asking the user to finish the level assessment; it is ignored once the
 * assessment is done. After initialization it pulses while shown, and a tap starts a new
 * assessment batch and opens the self-assessment page.
 */
namespace UI;

using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Testing;

public class IncompleteAssessmentWarning : TextView
{
    public IncompleteAssessmentWarning()
    {
        Id = "AssessmentWarning";
        CssClass = "assessment-warning";
        Text = "Complete your level assessment";
        Ignored = Domain.User.Current.CompletedAssessment;
    }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        WhenShown(StartBeating).RunInParallel();

        Tapped.Handle(() =>
        {
            Domain.DiscoveryBatch.Current = new Domain.AssessmentBatch();

            return Nav.Go<Pages.SelfAssessment>();
        });
    }

    async Task StartBeating()
    {
        // Ignored is checked before each beat. One beat is 350 ms down to 80% opacity and 96%
        // scale, 80 ms back to normal, then an 800 ms pause.
        while (!Ignored)
        {
            await Animate(Animation.Create(this, 350.Milliseconds(), x => x.Opacity(0.8f).Scale(0.96f)),
                      Animation.Create(this, 80.Milliseconds(), x => x.Opacity(1).Scale(1)));

            await Task.Delay(800.Milliseconds());
        }
    }
}
