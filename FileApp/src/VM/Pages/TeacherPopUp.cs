/*
 * Asks once whether the user is a teacher. TryLaunch shows the popup only while IsTeacher is still
 * null and the account is older than two weeks by date. Yes stores true and opens the teachers'
 * plan page with the user's email and id. No stores false and follows up with
 * AskShareWithTeacherPopUp.
 */
using System;
using System.Threading.Tasks;
using Domain;
using SolveRio;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class TeacherPopUp : ModalScreen
    {
        readonly AnalyticsScope NavigationScope = AnalyticsScope.Learn;

        public static async Task<bool> TryLaunch()
        {
            // Null means the question is unanswered; both Yes and No set a value, which ends
            // further launches.
            if (User.IsTeacher != null)
                return false; // Already answered

            // An account added exactly fourteen days ago still counts as too early, since the
            // dates compare with on-or-after.
            if (User.DateAdded.Date.IsAfterOrEqualTo(DateTime.UtcNow.AddWeeks(-2).Date))
                return false; // Too early

            await ShowPopUp<TeacherPopUp>();
            return true;
        }

        static User User => UserSession.Current;

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(NavigationScope, "Enter");
        }

        public async Task TapNo()
        {
            Analytics.Record(NavigationScope, "No");
            User.IsTeacher = false;
            await HidePopUp();
            await AskShareWithTeacherPopUp.Launch();
        }

        public async Task TapYes()
        {
            Analytics.Record(NavigationScope, "Yes");
            User.IsTeacher = true;
            await HidePopUp();
            await Device.OS.OpenBrowser(UrlDiscovery.GetTeachersPlanUrl(UserSession.Current.Email, UserSession.Current.UserId));
        }

        /// <summary>
        /// Close leaves IsTeacher null, so the question can be asked again later.
        /// </summary>
        public Task TapClose() => HidePopUp();
    }
}
