/*
 * Two ad selectors: one prompts on every tenth tick to either watch an ad or see Pro options, and
 * the other shows a rewarded ad on request.
 */
namespace Domain;

using Zebble.Mvvm;

class UnrewardedAdSelector : AdSelector
{
    const int Threshold = 10;

    int Count;

    public UnrewardedAdSelector() : base(AdType.Unrewarded) { }

    public async Task Tick()
    {
        Count++;
        // For example, ticks 10, 20 and 30 prompt.
        if (Count % Threshold > 0) return;
        if (DialogsViewModel.Current.Decide("SolveRio Basic",
            "You are still on Basic. To continue using SolveRio, please select:",
            KeyValuePair.Create("Watch an Ad", false), KeyValuePair.Create("Pro Options...", true)))
        {
            await Feature.NoAds.Buy();
            // Count goes back to 9, so the next tick reaches 10 and prompts again.
            Count--; // Try again
        }
        else await DoAdvertise();
    }
}

class RewardedAdSelector : AdSelector
{
    public RewardedAdSelector() : base(AdType.Rewarded) { }

    public Task PickAndNavigate()
    {
        return DoAdvertise();
    }
}
