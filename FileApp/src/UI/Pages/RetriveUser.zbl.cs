/*
 * Offers a returning user three paths: log in again as the stored user, log in with another email
 * or start fresh. Logging in again fetches the latest session and saves it. The page then routes
 * on the user's progress, asking for a native language first if none is set.
 */
using Domain;
using System;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    partial class RetriveUser : Intro.GoalPage
    {
        readonly Bindable<string> IntroTitle = new Bindable<string>();

        /// <summary>
        /// Read from the navigation parameters on every access, not cached.
        /// </summary>
        User OldUser => Nav.Param<User>("OldUser");

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("It seems like you have previously logged in with the email " + OldUser.Email);
        }

        protected override bool ShowDailyProgress() => false;

        protected override Task AddBackOrMenu() => Task.CompletedTask;

        string GetLoginAsText() => "Login as " + OldUser.Email;

        async Task OnLoginAsTapped()
        {
            // A failed load only shows a toast, so the steps below stop unless User.Current
            // is the old user.
            await LoadLatestVersion(OldUser.UserId, OldUser.Ticket);

            var user = User.Current;
            if (user?.UserId != OldUser.UserId) return;
            // A user who finished neither the intro nor the assessment is sent to Start, and the
            // method stops there.
            if (!user.CompletedIntro && !user.CompletedAssessment)
            {
                await Nav.Go<Start>();
                return;
            }

            // Started without being awaited, so navigation goes ahead while it runs.
            new ReviveTranslationVotes(user).Run().RunInParallel();

            // The language picker is awaited, so routing waits until it finishes.
            if (user.NativeLanguage == null)
                await SelectLanguage.Launch(null);

            // A user who finished only the intro is sent to the assessment.
            if (user.CompletedAssessment)
                await Nav.Go<RemindToRegister>();
            else
                await Nav.Go<AssessmentIntro>();
        }

        Task OnLoginWithTapped() => Nav.Go<Register>();

        Task OnStartNewTapped() => Nav.Go<Start>();

        async Task LoadLatestVersion(string userId, string ticket)
        {
            try
            {
                var session = await BaseApi.Post<Authentication.UserSession>("api/v2/auth/latest-user-session/" + userId + "/" + ticket, OnError.Ignore);
                // A null session is turned into an exception so it reaches the same toast as a
                // failed request.
                if (session == null) throw new Exception();
                await session.Save();
            }
            catch
            {
                Alert.Toast("Sorry, there was a problem.", true).RunInParallel();
            }
        }
    }
}
