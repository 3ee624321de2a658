/*
 * Registration variant of the auth options page. It sets the sign-up animation, title and Register
 * mode, records an entry event and sends email sign-up to RegistrationForm.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    class SignUpOptions : AuthOptionsBase
    {
        public static Task Launch()
        {
            return Forward<SignUpOptions>(x =>
            {
                x.LottieFile.Set("Onboarding/04_Signup.json");
                x.PageTitle.Set("Save your progress");
                x.Mode.Set(AuthMode.Register);
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            Domain.Analytics.Record(OnboardingScope, "Enter");
        }

        public override Task TapEmail() => HandleTap("Email", RegistrationForm.Launch);
    }
}
