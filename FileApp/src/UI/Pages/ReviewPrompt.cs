/*
 * Asks the user, at most once, how they feel about the app and routes the answer. A positive
 * choice requests a store review; an unsure one offers a feedback page. Show checks eligibility,
 * marks feedback as given before the pop-up appears, and then shows three image cards.
 */
using Domain;
using Olive;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Plugin.StoreReview;

namespace UI.Pages
{
    class ReviewPrompt
    {
        internal static void SetFeedbackFlag()
        {
            UserSession.Current.LastTimeRatePopupShowedUp = LocalTime.Now;
            UserSession.Current.LastVersionRatePopupShowedUp = UserSession.Current.AppVersion;
            UserSession.Current.FeedbackGiven = true;
        }


        public static async Task Show()
        {          
            if (!IsAvailable()) return;
            await Task.Delay(500);
            // Setting the flag first means closing the pop-up without choosing still stops it from
            // coming back.
            SetFeedbackFlag();
            
            // Each key holds the card label and its image path, separated by a comma.
            var options = new Dictionary<string, Action>
            {
                { "I love it,images/Alex/01_love_it.png",async () => await LoveOrLikeIt()},
                { "I like it,images/Alex/02_like_it.png",async () => await LoveOrLikeIt()},
                { "I'm not sure,images/Alex/03_not_sure.png",async () => await NotSure()},
            };

            await Nav.ShowPopUp(new CardOptions("How do you feel about\nSolveRio?", options));
        }


        /// <summary>
        /// Eligible only with no feedback yet, at least 15 definition page visits, no prompt in the
        /// last three days and an account older than three days.
        /// </summary>
        static bool IsAvailable()
        {
            var user = UserSession.Current;

            if (user.FeedbackGiven) return false;
            if (user.DefinitionPageVisited < 15) return false;
            if (user.LastTimeRatePopupShowedUp > LocalTime.Now.AddDays(-3)) return false;
            if (user.DateAdded.IsAfter(LocalTime.Now.AddDays(-3))) return false;
            return true;
        }
      
        public static async Task LoveOrLikeIt()
        {
            await HideOut();
            SetFeedbackFlag();
            await LaunchRating();
        }

        public static async Task LaunchRating()
        {
            // The in-app review request and the OS rating launch are wrapped separately, so a
            // failure in one is reported and does not stop the other.
            try
            {
                if (CrossStoreReview.IsSupported)
                {
                    await Thread.UI.Run(() => CrossStoreReview.Current.RequestReview());
                }
            }
            catch (Exception e) { e.Report().RunInParallel(); }
            
            try
            {
                Device.OS.LaunchAppRating().RunInParallel();
            }
            catch (Exception e) { e.Report().RunInParallel(); }
            
            SetFeedbackFlag();
        }
        
        static Task NotSure() => GetFeedback();      

        static async Task GetFeedback()
        {
            await HideOut();
            // The alert resolves to the bool paired with the chosen button; only "Yes" opens
            // FeedbackPage.
            if (await Alert.Show("Feedback?", "Is there anything you'd like us to improve?",
                new KeyValuePair<string, bool>("No", false), new KeyValuePair<string, bool>("Yes", true)))
                await Nav.Forward<FeedbackPage>();
        }

        static async Task HideOut() => await Nav.HidePopUp();
    }
}
