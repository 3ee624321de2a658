/*
 * An onboarding step where the user picks an age group. Launch sets the progress bar and title and
 * preselects any age group already stored on the current user. A tap on a group either selects it
 * or, if it is already selected, continues. Continuing saves the group on the user and opens the
 * English level step.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{

    class AgeSelection : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope;
        public readonly Bindable<AgeGroup?> Selected;
        public Bindable<bool> HasSelected => Selected.Get(x => x.HasValue);
        public Bindable<bool> AdultSelected => Selected.Get(x => x == AgeGroup.Adult);
        public Bindable<bool> TeenagerSelected => Selected.Get(x => x == AgeGroup.Teenager);
        public Bindable<bool> ChildSelected => Selected.Get(x => x == AgeGroup.Child);

        static User User => UserSession.Current;

        public static Task Launch() => Forward<AgeSelection>(x =>
         {
             x.Progress.Set(.249f);
             x.PageTitle.Set("Select your age");
             // A missing stored value gives null through ?., so the page opens with nothing
             // selected.
             x.Selected.Set(User.AgeGroup?.TryParseEnum<AgeGroup>());
         });

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public void TapAdult() => Select(AgeGroup.Adult);
        public void TapTeenager() => Select(AgeGroup.Teenager);
        public void TapChild() => Select(AgeGroup.Child);

        async void Select(AgeGroup group)
        {
            // A second tap on the group that is already selected acts as Continue, so the user can
            // confirm a choice by tapping it again.
            if (Selected == group) await TapContinue();
            else Selected.Set(group);
        }

        public async Task TapContinue()
        {
            // This guard is needed because the lines after it read Selected.Value and assume it is
            // not null.
            if (HasSelected == false) { Dialogs.Toast("How old are you?"); return; }
            Analytics.Record(OnboardingScope, Selected.Value.ToString());
            Analytics.Record(OnboardingScope, "Continue");
            // The group is stored as its enum name, for example "Teenager", which Launch parses
            // back when the page is opened again.
            User.AgeGroup = Selected.Value.ToString();
            await EnglishLevel.Launch();
        }
    }
}
