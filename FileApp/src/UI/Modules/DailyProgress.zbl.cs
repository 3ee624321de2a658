/*
 * Shows today's progress toward the daily goal as a progress circle with a stroke width of 3, and
 * opens the goal popup when tapped. When it initializes, it subscribes to the session's
 * DailySeconds.Updated event and draws once straight away. Dispose removes that same handler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zebble;
using Zebble.IO;
using Olive;
using Domain;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/DailyProgress.zbl")]
    internal class DailyProgress : Canvas
    {
        public ProgressCircle ProgressCircle = new ProgressCircle();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ClipChildren = false;
            ProgressCircle.Id = "ProgressCircle";
            ProgressCircle.StrokeWidth = 3;
            await Add(ProgressCircle);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            UserSession.Current.Set(x => x.DailySeconds.Updated += DailyProgress_Updated);
            Tapped.Handle(() => ChangeGoal());

            // Calls the handler once so the circle shows the current progress before any update
            // event fires.
            DailyProgress_Updated();
        }

        Task ChangeGoal() => Nav.ShowPopUp<Pages.GoalPopup>();

        public override void Dispose()
        {
            // Detaches the handler added in OnInitializing, so the session's event no longer holds
            // a reference to this disposed view.
            UserSession.Current.Set(x => x.DailySeconds.Updated -= DailyProgress_Updated);
            base.Dispose();
        }

        void DailyProgress_Updated()
        {
            // Clamps the raw value to 0..100, so 130 becomes 100 and -5 becomes 0.
            var progress = UserSession.DailySeconds.ProgressToday.LimitWithin(0, 100);

            // Leaves the circle untouched when the clamped value already matches what it shows.
            if (progress == ProgressCircle.FillPercentage)
                return;

            ProgressCircle.FillPercentage = progress;
        }
    }
}
