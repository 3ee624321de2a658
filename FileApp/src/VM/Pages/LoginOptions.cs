/*
 * Login variant of the auth options page. It sets the login animation and Login mode, records an
 * entry event, compacts user data and sends email login to EnterEmail.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;
using Domain;

namespace VM.Pages
{
    class LoginOptions : AuthOptionsBase
    {
        public static Task Launch()
        {
            return Forward<LoginOptions>(x => { x.LottieFile.Set("Onboarding/03_Login.json"); x.Mode.Set(AuthMode.Login); });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            Analytics.Record(OnboardingScope, "enter");
            UserSession.Current.CompactData();
        }

        public override Task TapEmail() => HandleTap("Email", EnterEmail.Launch);
    }
}
