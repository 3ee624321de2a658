/*
 * Page model for the practice hub. Launch sets the writing badge from limited writing access and
 * the chat badge from the day's chat message total. Completing navigation renews the review cards,
 * shows the outstanding count, selects the practice tab and starts a sync eligibility check
 * without awaiting it. The taps forward to the review, friends and scenarios pages.
 */
namespace VM.Pages
{
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;
    using Zebble.Mvvm;
    using VM.Components;

    class Practice : FullScreen
    {
        const int MaxAllowedMessageForBasicUsers = 15;
        public readonly Bindable<int> Due = new();
        /// <summary>
        /// Shows a check mark when nothing is due, and the count otherwise.
        /// </summary>
        public Bindable<string> DueText => Due.Get(x => x == 0 ? "✓" : x.ToString());
        public Bindable<bool> ChatProBadge = new();
        public Bindable<bool> WritingProBadge = new();
        /// <summary>
        /// The count of words due for review when it was last counted; null when not counted.
        /// </summary>
        public static int? WordsToReview;

        public static Task Launch()
        {
            return ViewModel.Go<Practice>(x =>
            {
                x.WritingProBadge.Set(Writing.HasLimitedAccess());
                // Sums all values in DailyChatMessages, so the badge shows from 16 messages on and
                // not at exactly 15.
                x.ChatProBadge.Set(UserSession.Current.DailyChatMessages.Sum(a => a.Value) > MaxAllowedMessageForBasicUsers);
            });
        }

        protected override void NavigationCompleted()
        {
            // Renewing first makes Outstanding reflect the current cards before it is shown.
            ReviewCards.Renew();
            Due.Set(ReviewCards.Outstanding);
            base.NavigationCompleted();
            The<BottomTabs>().TapPractice();
            Sync.IsEligible().RunInParallel();
        }

        public Task TapReview() => Forward<Challenge>();

        public Task TapFantasy() => Forward<Friends>();

        public Task TapScenarios() => Forward<Scenarios>();
    }
}
