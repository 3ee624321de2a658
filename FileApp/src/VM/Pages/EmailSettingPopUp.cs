/*
 * Runs a two-step form. SubmitEmail normalises and claims the address, then swaps the email input
 * for the pin input. SubmitPin logs in with that email and pin, then shows a success message. The
 * Ignore flags decide which input shows, and Launch resets them so each opening starts at the
 * email step.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Adds an email to the account: the email is claimed, then confirmed with the pin sent to it.
    /// </summary>
    class EmailSettingPopUp : ModalScreen
    {
        public readonly Bindable<string> Email = new();
        public readonly Bindable<string> Pin = new();
        public readonly Bindable<bool> IgnoreEmailInput = new();
        public readonly Bindable<bool> IgnorePinInput = new(true);
        public readonly Bindable<string> SuccessMessage = new();
        public Bindable<bool> IgnoreSuccessMessage => SuccessMessage.Get(x => x.IsEmpty());
        public Bindable<bool> IgnoreResultMessage => SuccessMessage.Get(x => x.IsEmpty());
        public Bindable<bool> CanSubmitEmail => Email.Get(x => x.HasValue());
        public Bindable<bool> CanSubmitPin => Pin.Get(x => x.HasValue());

        public static Task Launch() => ShowPopUp<EmailSettingPopUp>(x =>
        {
            x.Email.Set(string.Empty);
            x.Pin.Set(string.Empty);
            x.IgnoreEmailInput.Set(false);
            x.IgnorePinInput.Set(true);
            x.SuccessMessage.Set(string.Empty);
        });

        public async Task SubmitEmail()
        {
            // The address is written back lowercased and trimmed, so the field shows the exact
            // text that is validated and claimed. Uppercase letters and surrounding spaces are
            // removed before the check.
            Email.Set(Email.Value.ToLowerOrEmpty().Trim());
            if (!Email.Value.IsEmailAddress())
            {
                Dialogs.Toast("Please enter a valid email address.");
                return;
            }

            try
            {
                // A false claim keeps the email step in place so the user can try again; a thrown
                // error is shown as an alert.
                if (!await Authentication.Claim(Email, isLogin: true)) return;
                IgnoreEmailInput.Set(true);
                IgnorePinInput.Set(false);
            }
            catch (Exception ex) { Dialogs.Alert(ex.Message); }
        }

        public async Task SubmitPin()
        {
            try
            {
                // A false login keeps the pin input open. On success the message becomes
                // non-empty, which turns IgnoreSuccessMessage off.
                if (!await Authentication.Login(Email, Pin.Value, isLogin: true)) return;
                IgnorePinInput.Set(true);
                SuccessMessage.Set("Your email is added to your account.");
            }
            catch (Exception ex) { Dialogs.Toast(ex.Message); }
        }

        public Task TapClose() => HidePopUp();
    }
}
