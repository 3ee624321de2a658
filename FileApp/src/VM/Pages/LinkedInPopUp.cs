/*
 * Asks whether the user has a LinkedIn account and stores the answer. TryLaunch skips users whose
 * HasLinkedInAccount is false, users asked within the last week, and new users with little
 * activity. Yes and No both save the answer with the visit time, and Yes continues to
 * LinkedInFollowPopUp.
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
    class LinkedInPopUp : ModalScreen
    {
        readonly AnalyticsScope NavigationScope = AnalyticsScope.Learn;

        public static async Task<bool> TryLaunch()
        {
            // After a No, this flag is false, which stops later launches here and in
            // CertificatePopUp.
            if (!User.HasLinkedInAccount) return false; // User does not have a linkedin account

            if (User.LastLinkedInPopupVisit.Date.IsAfterOrEqualTo(DateTime.UtcNow.AddWeeks(-1).Date))
                return false; // Already shown in the past week

            // All three conditions must hold to skip. For example, a user added three days ago
            // with ten definition visits is still shown the popup, because that count is not below
            // 7.
            if (User.DateAdded.IsAfterOrEqualTo(DateTime.Today.AddDays(-7)) && UserSession.Current.DefinitionPageVisited < 7 &&
                UserSession.Current.Known.Count() < 15)
                return false;

            await ShowPopUp<LinkedInPopUp>();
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
            SaveRequirements(false);
            await HidePopUp();
        }

        public async Task TapYes()
        {
            Analytics.Record(NavigationScope, "Yes");
            SaveRequirements(true);
            await HidePopUp();
            await LinkedInFollowPopUp.Launch();
        }

        /// <summary>
        /// Close saves nothing, so the weekly check is not reset and the popup may return on the
        /// next launch attempt.
        /// </summary>
        public Task TapClose() => HidePopUp();

        static void SaveRequirements(bool hasLinkedInAccount)
        {
            User.LastLinkedInPopupVisit = DateTime.UtcNow;
            User.HasLinkedInAccount = hasLinkedInAccount;
        }
    }
}
