using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Popup of the daily goal: how much of today's target the user has achieved.
    /// </summary>
    class GoalPopUp : ModalScreen
    {
        public readonly Bindable<string> Title = new();
        public readonly Bindable<string> DailyTarget = new();

        public static Task Launch() => ShowPopUp<GoalPopUp>(x => x.Refresh());

        void Refresh()
        {
            // ProgressToday is a percentage; 100 or more counts as reaching the goal.
            var progress = UserSession.DailySeconds.ProgressToday;
            Title.Set(progress >= 100 ? "Well done✓" : "Keep going!");
            DailyTarget.Set("Achieved " + progress.LimitMax(100).ToString().Unless("100").WithSuffix("%") + " of your daily target.");
        }

        public Task TapClose() => HidePopUp();
    }
}
