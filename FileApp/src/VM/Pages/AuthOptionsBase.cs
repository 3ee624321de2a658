/*
 * Shared base for the login and sign-up option pages. Mode picks between login and registration
 * and chooses the analytics scope. HandleTap wraps each provider tap with an offline check, an
 * analytics event and error reporting.
 */
namespace VM.Pages
{
    using System;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble.Mvvm;

    abstract class AuthOptionsBase : OnboardingBase
    {
        public enum AuthMode { Login, Register }

        private Bindable<bool> IsLogin => Mode.Get(x => x == AuthMode.Login);
        protected Domain.AnalyticsScope OnboardingScope => IsLogin ? OnboardingLoginScope : OnboardingSignUpScope;

        protected readonly AnalyticsScope OnboardingLoginScope, OnboardingSignUpScope;
        public readonly Bindable<AuthMode> Mode;

        public Task TapApple() => HandleTap("Apple", () => LoginService.LoginWithApple(IsLogin));

        public Task TapGoogle() => HandleTap("Gmail", () => LoginService.LoginWithGoogle(IsLogin));

        public abstract Task TapEmail();

        /// <summary>
        /// If OfflinePopUp.Launch returns true, the tap ends before anything is recorded. A failing
        /// action is reported and not thrown to the caller.
        /// </summary>
        protected async Task HandleTap(string name, Func<Task> action)
        {
            if (await OfflinePopUp.Launch()) return;

            Analytics.Record(OnboardingScope, name);

            try { await action(); }
            catch (Exception ex) { ex.Report(); }
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            Authentication.IsLogin = IsLogin;
        }
    }
}
