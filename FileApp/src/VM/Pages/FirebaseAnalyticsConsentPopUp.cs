/*
 * Asks once for Firebase analytics consent using four toggles that start on. Accept passes the
 * toggles to Analytics.UpdateConsent, while Close passes all false. Both mark the user as asked,
 * save the user file and close with a true or false result.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

namespace VM.Pages
{
    class FirebaseAnalyticsConsentPopUp : PopUpScreen<FirebaseAnalyticsConsentPopUp>
    {
        static User User => UserSession.Current;

        public readonly Bindable<bool> AnalyticsStorage = new(true);
        public readonly Bindable<bool> AdStorage = new(true);
        public readonly Bindable<bool> AdUserData = new(true);
        public readonly Bindable<bool> AdPersonalization = new(true);

        public static Task TryLaunch()
        {
            // Once the popup has been answered, later launches keep what was chosen then, which
            // Firebase keeps from that SetConsent.
            if (User.FirebaseAnalyticsConsentShown)
            {
                return Task.CompletedTask;
            }

            return PopUpScreen<FirebaseAnalyticsConsentPopUp, bool>.ShowPopUpWithResult();
        }

        /// <summary>
        /// Each toggle only flips its flag; the values are read only when Accept is tapped.
        /// </summary>
        public void ToggleAnalyticsStorage() => AnalyticsStorage.Set(AnalyticsStorage == false);
        public void ToggleAdStorage() => AdStorage.Set(AdStorage == false);
        public void ToggleAdUserData() => AdUserData.Set(AdUserData == false);
        public void ToggleAdPersonalization() => AdPersonalization.Set(AdPersonalization == false);

        public async Task TapClose()
        {
            // Closing without accepting denies all four kinds of storage, whatever the toggles
            // show.
            Analytics.UpdateConsent(false, false, false, false);
            // The flag is set and saved before the popup closes, so TryLaunch returns at once next
            // time, including after the saved file is reloaded.
            User.FirebaseAnalyticsConsentShown = true;
            await UserFileStore.Save();
            await HidePopUpWithResult(false);
        }

        public async Task TapAccept()
        {
            Analytics.UpdateConsent(AnalyticsStorage, AdStorage, AdUserData, AdPersonalization);
            User.FirebaseAnalyticsConsentShown = true;
            await UserFileStore.Save();
            await HidePopUpWithResult(true);
        }
    }
}
