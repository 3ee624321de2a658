/*
 * A rating prompt shown at most once per app run, with eligibility checked by TryLaunch. The
 * feedback action leads to a feedback pop-up, and the love action marks feedback as given and asks
 * for a review. RequestReview tries the in-app store review and then the OS app-rating page. Other
 * pages call RequestReview directly on the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Olive;
using Plugin.StoreReview;
using Zebble.Device;
using Zebble.Mvvm;
using Zebble;

namespace VM.Pages
{
    class ReviewPromptPopUp : PopUpScreen<ReviewPromptPopUp>
    {
        static User User => UserSession.Current;

        /// <summary>
        /// Static, so it resets only when the process restarts. The first launch that gets past the
        /// checks clears it.
        /// </summary>
        static bool SkipFirstLaunch = true;

        /// <summary>
        /// Returns false without showing anything when called from onboarding or feedback was
        /// already given. It also does so when the account is more than four months old or the
        /// prompt appeared within three days. The same applies if the prompt already showed this
        /// run or Membership is the current page.
        /// </summary>
        public static async Task<bool> TryLaunch(bool isFromOnboarding = false)
        {
            if (isFromOnboarding) return false;
            if (User.FeedbackGiven) return false;
            if (User.DateAdded < LocalTime.Now.AddMonths(-4)) return false;
            if (User.LastTimeRatePopupShowedUp > LocalTime.Now.AddDays(-3)) return false;
            if (SkipFirstLaunch == false) return false;

            if (ViewModel.Page is Membership) return false; // Very Important!!!

            SkipFirstLaunch = false;

            // Stamped before showing, so the three-day gap counts from this display.
            User.LastTimeRatePopupShowedUp = LocalTime.Now;

            AudioContext.Stop();
            await ShowPopUpWithResult();

            return true;
        }
        public async Task TapFeedback()
        {
            // Closes the prompt before asking, so the decision dialog and the feedback pop-up do
            // not stack on top of it.
            await HidePopUpWithResult(false);

            if (!Dialogs.Decide("Feedback?", "Is there anything you'd like us to improve?",
                new KeyValuePair<string, bool>("No", false), new KeyValuePair<string, bool>("Yes", true)))
            {
                return;
            }

            await FeedbackPopUp.Launch();
        }
        public Task TapLove()
        {
            User.FeedbackGiven = true;
            return RequestReview();
        }

        public async Task RequestReview()
        {
            try
            {
                // Each attempt has its own try block, so a failing store review still lets the OS
                // rating page open.
                if (CrossStoreReview.IsSupported)
                    await Thread.UI.Run(() => CrossStoreReview.Current.RequestReview(false));
            }
            catch (Exception ex) { ex.Report(); }

            try
            {
                Device.OS.LaunchAppRating().RunInParallel("RequestReview");
            }
            catch (Exception ex) { ex.Report(); }

            await TapClose();
        }

        public Task TapClose() => HidePopUpWithResult(false);
    }
}
