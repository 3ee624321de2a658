/*
 * Runs the vocabulary size test as a sequence of statements. Launch asks the domain for the next
 * statement and either opens this page with it or, when none remain, jumps straight to age
 * selection. Each TapContinue checks that the shown statement is completed, then asks for the next
 * one. It either swaps that statement into Current on the same page or, when none is left, hands
 * over to the vocabulary estimate. IsStared records whether the user has pressed continue at least
 * once, which decides whether skipping leaves silently or asks to quit.
 */
using Domain;
using System.Threading.Tasks;
using Zebble.Device;

namespace VM.Pages
{
    class Assessment : OnboardingBase
    {
        static Domain.AnalyticsScope NavigationScope, OnboardingScope;
        bool IsStared;
        public readonly Bindable<Domain.VocabSizeAssessment.Statement> Current = new();
        public Bindable<string> ImageUrl => Current.Get(x => x.ImageUrl());

        /// <summary>
        /// Returns false when no statement is left and the user was sent to age selection instead,
        /// and true when the page was opened. The setup lambda resets Progress and IsStared so a
        /// reused page starts fresh.
        /// </summary>
        public static async Task<bool> Launch()
        {
            var next = Domain.VocabSizeAssessment.Next();
            if (next == null)
            {
                await The<Assessment>().GoToAgeSelectionPage();
                return false;
            }

            Analytics.Record(NavigationScope, "step next", new { next.Range });
            await Forward<Assessment>(x =>
            {
                x.Current.Set(next);
                x.Progress.Set(0);
                x.PageTitle.Set("Test your vocabulary");
                x.IsStared = false;
            }, PageTransition.SlideHorizontallyFromRight);
            return true;
        }

        static User User => UserSession.Current;

        public async Task TapContinue()
        {
            // Set before the completion check, so even a press on an unfinished statement makes
            // TapSkip ask for confirmation afterwards.
            IsStared = true;

            var current = Current.Value;
            if (!current.Completed())
            {
                Analytics.Record(NavigationScope, "step not complete");
                return;
            }

            var next = Domain.VocabSizeAssessment.Next();
            if (next == null)
            {
                await VocabularyEstimate.Launch(uncompletedTest: false);
                Analytics.Record(NavigationScope, "test completed");
                Analytics.Record(OnboardingScope, "test completed");
            }
            else
            {
                await LoadNextRange(next);
            }
        }

        public Task TapBack() => Back<EnglishLevel>(PageTransition.SlideHorizontallyFromLeft);

        async Task GoToAgeSelectionPage()
        {
            Analytics.Record(NavigationScope, "test completed");
            Analytics.Record(OnboardingScope, "test completed");
            await AgeSelection.Launch();
        }

        async Task LoadNextRange(Domain.VocabSizeAssessment.Statement next)
        {
            Analytics.Record(NavigationScope, "step next", new { next.Range });
            Current.Set(next);
        }

        public async Task TapSkip()
        {
            if (!IsStared)
            {
                // Before any continue press, skipping leaves without a prompt: back to
                // preferences, to topic selection for children, otherwise to first word selection.
                if (IsFromPreferences) await Back(PageTransition.SlideHorizontallyFromLeft);
                else if (User.IsChild) await TopicSelection.Launch();
                else await FirstWordSelection.Launch();
            }
            else
            {
                if (Dialogs.Confirm("Quit Assessment?", "Do you want to quit your vocabulary assessment?"))
                {
                    if (IsFromPreferences) await Back(PageTransition.SlideHorizontallyFromLeft);
                    else
                    {
                        Analytics.Record(NavigationScope, "test skip");
                        Analytics.Record(OnboardingScope, "test skip");

                        await VocabularyEstimate.Launch(uncompletedTest: true);
                    }
                }
            }
        }
    }
}
