/*
 * Page model for the word list of one scenario challenge. Launch forwards to it with the challenge
 * set. Each word decision (should learn, already knew, continue, learn now) ends in OnDecided,
 * which publishes the word through RefreshedTag after a delay. Leave is true from the moment
 * leaving starts until the next navigation completes, and the banner exit opens the challenges of
 * the challenge's context.
 */
namespace VM.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using VM.Components;
    using Zebble;
    using Zebble.Mvvm;

    class ChallengeWords : FullScreen, IBannerEnabled, IDecisionHostPage
    {
        public readonly Bindable<Domain.Scenarios.Challenge> Challenge = new();

        public readonly Bindable<bool> Leave = new(false);
        public readonly Bindable<Word> RefreshedTag = new();

        public static Task Launch(Domain.Scenarios.Challenge challenge)
        {
            return Forward<ChallengeWords>(x => x.Challenge.Set(challenge));
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Leave.Set(false);
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            Leave.Set(true);
        }

        public Task BannerExitTapped() => ContextChallenges.Launch(Challenge.Get(x => x.Context));

        private Task OnDecided(Word word)
        {
            // The returned task finishes only after the 500 ms wait and the RefreshedTag update,
            // so awaiting callers resume once the tag has changed.
            return Task.Delay(500).ContinueWith(_ => RefreshedTag.Set(word));
        }

        public Task ShouldLearnTapped(Word word) => OnDecided(word);

        public Task AlreadyKnewTapped(Word word) => OnDecided(word);

        public Task Continue(Word word) => OnDecided(word);

        public async Task LearnNow(Word word)
        {
            // The word is marked refreshed only after the NewLearn launch task completes.
            await NewLearn.Launch(word, false);
            await OnDecided(word);
        }
    }
}
