/*
 * Asks why the user wants to learn English and allows any mix of "general", "exam" and
 * "profession", held as strings in Selected. Launch seeds the set from the user's comma-separated
 * LearningGoals, falling back to "general", and the Tap methods toggle each goal. TapContinue
 * saves the set as a comma-joined string, records each goal, and opens ExamSelection.
 */
using System.Linq;

namespace VM.Pages
{
    class LearningGoal : OnboardingBase
    {
        public Bindable<bool> HasSelected => Selected.Get(x => x.Any());
        public Bindable<bool> IsGeneralSelected => Selected.Get(x => x.Contains("general"));
        public Bindable<bool> IsExamSelected => Selected.Get(x => x.Contains("exam"));
        public Bindable<bool> IsProfessionSelected => Selected.Get(x => x.Contains("profession"));
        /// <summary>
        /// Profession takes precedence over exam, and exam over general. For example,
        /// {"general","exam"} shows exams.png.
        /// </summary>
        public Bindable<string> SelectedImage => Selected.Get(x => IsProfessionSelected ? "Images/Lexi/professions.png" :
            IsExamSelected ? "Images/Lexi/exams.png" :
            "Images/Lexi/general.png");

        readonly AnalyticsScope OnboardingScope;

        public readonly Bindable<bool> FromNewLearn;
        public readonly BindableCollection<string> Selected;

        public static Task Launch(bool fromNewLearn = false) => Forward<LearningGoal>(x =>
        {
            x.Progress.Set(.25f);
            x.PageTitle.Set("Why do you want to learn English?");
            x.FromNewLearn.Set(fromNewLearn);
            // For example, "general,exam" becomes ["general","exam"], and empty pieces from stray
            // commas are dropped.
            x.Selected.Replace(User.LearningGoals.Or("general").Split(",", StringSplitOptions.RemoveEmptyEntries));
        });

        static User User => UserSession.Current;

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public void TapGeneral() => ToggleSelected("general");

        public void TapExam() => ToggleSelected("exam");

        public void TapProfession() => ToggleSelected("profession");

        void ToggleSelected(string goal)
        {
            if (Selected.Lacks(goal)) Selected.Add(goal);
            else Selected.Remove(goal);
        }

        public async Task TapContinue()
        {
            // Continue does nothing while no goal is selected.
            if (Selected.Value.None()) return;

            User.LearningGoals = Selected.Value.ToString(",");
            Selected.Value.Do(x => Analytics.Record(OnboardingScope, x));
            Analytics.Record(OnboardingScope, "continue");

            await ExamSelection.Launch();
        }

        /// <summary>
        /// From the new-learn flow, Back returns to FirstWordSelection rather than to the previous
        /// page.
        /// </summary>
        public Task TapBack() => FromNewLearn ? Back<FirstWordSelection>() : Back();
    }
}
