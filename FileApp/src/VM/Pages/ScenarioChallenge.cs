/*
 * Page model for playing one scenario challenge with its word list. Launch first shows the offline
 * popup and does nothing more when that returns true. Otherwise it forwards with the challenge and
 * words set and Leave reset to false, and Leave turns true when leaving starts.
 */
namespace VM.Pages
{
    using Domain;
    using static Domain.Scenarios;
    using Olive;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using VM.Components;
    using Zebble;
    using Zebble.Mvvm;

    class ScenarioChallenge : FullScreen
    {
        public readonly Bindable<Domain.Scenarios.Challenge> Challenge = new();
        public readonly Bindable<List<Word>> Words = new();
        public readonly Bindable<bool> Leave = new();

        public static async Task Launch(Domain.Scenarios.Challenge challenge, List<Word> words)
        {
            if (await OfflinePopUp.Launch()) return;

            await Forward<ScenarioChallenge>(x =>
            {
                x.Challenge.Set(challenge);
                x.Words.Set(words);
                // Leave is reset here because the page instance can be reused after an earlier
                // LeaveStarted set it to true.
                x.Leave.Set(false);
            });
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            Leave.Set(true);
        }
    }
}
