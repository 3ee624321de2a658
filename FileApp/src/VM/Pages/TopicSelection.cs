/*
 * Onboarding step where the user picks favourite topics through the inherited picker, which is set
 * to topic categories. Continue logs the liked topic names as one comma-separated string and moves
 * on to the word list estimate.
 */
namespace VM.Pages
{
    using Domain;
    using Olive;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    partial class TopicSelection : SubjectSelectionBase
    {
        public readonly AnalyticsScope OnboardingScope = Analytics.Onboarding["OB12 | Topic Interests"];

        /// <summary>
        /// Ratio below 0.2; a null level makes the lifted comparison false.
        /// </summary>
        static bool IsUserAbsoluteBeginner => UserSession.Current.LanguageLevel?.Ratio < .2;

        public static Task Launch()
        {
            return ViewModel.Forward<TopicSelection>(x =>
            {
                x.Progress.Set(.625f);
                x.PageTitle.Set("Pick your favourite topics");
                x.PickFavorites.CategoryType.Set(CategoryType.Topic);
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            OnboardingScope.Record("Enter");
        }

        public override Task TapContinue()
        {
            // E.g. liked topics Sports and Music are logged as "Sports,Music".
            var topics = UserSession.Current.Subjects.Liked(CategoryType.Topic).Select(s => s.Name).ToString(",");
            OnboardingScope.Record("Continue", new { likedTopics = topics });

            return WordListEstimate.Launch();
        }
    }
}
