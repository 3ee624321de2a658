/*
 * Free-Pro deal of 10 days for referring friends. Launch shares the app's share message followed
 * by the user's invitation code. ExpectedDomain is null, as in the blog deal.
 */
using System.Threading.Tasks;
using UI;

namespace Domain;

class ReferralDeal : FreeDeal
{
    public override int DaysFree => 10;

    public override string Summary => "Ask a friend to try SolveRio.";

    public override string Name => "Refer a friend";

    public override string Icon => "friend";
    public override string Id => "re";

    public override string GetFullTerms() => "Get 10 days free Pro for every friend that joins. Get your unique referral key. Ask friends to try SolveRio and use your key when they join.";

    protected override string ExpectedDomain => null;

    public override Task Launch() =>
        (Share.GetMessage() + "\n\nIf you decided to sign up, please use my referral code: " + User.Current.InvitationCode)
            .Share("SolveRio", "https://www.vocabapp.example");
}
