/*
 * Pin entry page reached from both the email login and registration flows, with IsLogin telling
 * them apart. After navigation it records an event and starts a background loop that watches for a
 * bounced pin email while the page stays active. TapLogin checks the pin and moves to LoginWait on
 * success, and TapResend asks for a new pin.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class EnterPin : FullScreen
    {
        public readonly Bindable<bool> IsLogin;
        public readonly Bindable<string> Email, Pin;
        readonly AnalyticsScope OnboardingScope, NavigationScope;
        /// <summary>
        /// Login-flow events go to NavigationScope and sign-up events go to OnboardingScope.
        /// </summary>
        AnalyticsScope RelatedScope => IsLogin.Get(x => x ? NavigationScope : OnboardingScope);

        public static Task Launch(string email, bool isLogin = false)
        {
            return Forward<EnterPin>(x =>
            {
                x.IsLogin.Set(isLogin);
                x.Email.Set(email);
                x.Pin.Set(string.Empty);
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            Analytics.Record(RelatedScope, "EnterPin");

            // The bounce loop runs on its own thread so navigation isn't held up.
            Thread.Pool.RunOnNewThread(CheckForBounce);
        }

        async Task CheckForBounce()
        {
            while (true)
            {
                await Task.Delay(2000);
                // Each pass waits two seconds and then stops once another screen is active, so the
                // loop ends when the user leaves.
                if (ActiveScreen != this) return;

                try
                {
                    if (await Authentication.IsBounced(Email))
                    {
                        Dialogs.Alert("Incorrect Email?", $"We tried to send your pin to {Email} but it failed.");
                        // Only one alert is shown: after a bounce the loop stops. Errors from
                        // IsBounced are ignored and polling goes on.
                        break;
                    }
                }
                catch { }
            }
        }

        public async Task TapLogin()
        {
            if (Pin.Value.IsEmpty())
            {
                Dialogs.Toast("Please enter the pin sent to your email.");
                Analytics.Record(RelatedScope, "EmptyPin");
                return;
            }

            try
            {
                // A false result ends the tap with no analytics or navigation. An exception is
                // recorded with its message and shown as a toast.
                if (!await Authentication.Login(Email, Pin.Value, IsLogin)) return;
                Analytics.Record("Email:Success");
                Analytics.Record(RelatedScope, "SuccessPin");

                await LoginWait.Launch(IsLogin);
            }
            catch (Exception ex)
            {
                Analytics.Record("Email:Failed");
                Analytics.Record(RelatedScope, "Failed", new { Source = "Email", ex.Message });
                Dialogs.Toast(ex.Message);
            }
        }

        public async Task TapResend()
        {
            if (await Session.IsOffline()) Dialogs.Toast("Network is not available");
            else
            {
                try
                {
                    Analytics.Record(RelatedScope, "Resend");

                    await Authentication.Claim(Email, IsLogin);
                    Dialogs.Toast("A new security pin has been sent to your email.");
                }
                catch (Exception ex) { Dialogs.Alert(ex.Message); }
            }
        }
    }
}
