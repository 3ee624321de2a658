/*
 * Privacy consent popup tracked by a flag file. TryLaunch returns if the flag is set and otherwise
 * sets it. Both buttons set the flag and close with true or false.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class PrivacyConsentPopUp : PopUpScreen<PrivacyConsentPopUp>
    {
        static readonly BoolFlagFile Shown = new("PrivacyConsentShown");

        static User User => UserSession.Current;

        public static async Task TryLaunch()
        {
            if (Shown.IsSet()) return;
            Shown.Set();
        }

        public async Task TapContinue()
        {
            Shown.Set();
            await HidePopUpWithResult(true);
        }

        public Task TapClose()
        {
            Shown.Set();
            return HidePopUpWithResult(false);
        }
    }
}
