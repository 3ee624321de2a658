/*
 * Login-by-email page. TapNext normalises the typed address and shows a toast for invalid input or
 * no network. It then asks Authentication.Claim for a pin and, when that returns true, opens
 * EnterPin in login mode.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class EnterEmail : FullScreen
    {
        public readonly Bindable<string> Email = new();

        public static Task Launch() => Forward<EnterEmail>(x => x.Email.Set(string.Empty));

        public async Task TapNext()
        {
            Email.Set(Email.Value.ToLowerOrEmpty().Trim());
            if (Email.Value.IsEmpty() || !Email.Value.IsEmailAddress())
            {
                Dialogs.Toast("Please enter a valid email address.");
                return;
            }

            if (await Session.IsOffline())
            {
                Dialogs.Toast("Network is not available");
                return;
            }

            try
            {
                if (await Authentication.Claim(Email.Value, isLogin: true))
                    await EnterPin.Launch(Email, isLogin: true);
            }
            catch (Exception ex) { Dialogs.Alert(ex.Message); }
        }
    }
}
