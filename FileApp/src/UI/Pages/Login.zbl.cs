/*
 * Lets the user enter the emailed security PIN. It takes the email and an IsFromSignUp flag from
 * navigation parameters. Once shown, it polls Authentication.IsBounced on a background thread
 * every 2 seconds to warn about an undeliverable address. Resend calls Authentication.Claim.
 * Logging in goes through Authentication.Login, then ProgressReportState.Set, then CleanDispatch
 * to LoginWait. The Registering flag decides both the isLogin argument and whether the onboarding
 * analytics events are recorded.
 */
using System;
using Domain;
using System.Threading.Tasks;
using Zebble;
using UI.Templates;
using Olive;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/Login.zbl")]
    class Login : Onboarding
    {
        static readonly AnalyticsScope OnboardingScope = new(AnalyticsCategory.Onboarding, nameof(Login));
        /// <summary>
        /// Set in OnInitializing from IsFromSignUp. It is negated into isLogin for both Claim and
        /// Login, so sign-up and login share this page.
        /// </summary>
        bool Registering;

        public SolveRioTextView CheckEmailSubtitle = new SolveRioTextView();
        public TextView txtEmail = new TextView();
        public SolveRioTextInput Pin = new SolveRioTextInput();
        public PrimaryButton LoginButton = new PrimaryButton(null);
        public SolveRioTextView txtResendCode = new SolveRioTextView();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            CheckEmailSubtitle.Id = nameof(CheckEmailSubtitle);
            CheckEmailSubtitle.Translate = true;
            CheckEmailSubtitle.Text = "Your security PIN was sent to:";

            txtEmail.Id = nameof(txtEmail);

            var pinHolder = new Center();
            Pin.Id = nameof(Pin);
            Pin.TextMode = Zebble.TextMode.Digit;
            Pin.Placeholder = "Security PIN";
            Pin.KeyboardActionType = Zebble.KeyboardActionType.Go;
            Pin.Translate = true;
            // Submitting from the keyboard's Go action runs the same handler as the button.
            Pin.On(x => x.UserTextChangeSubmitted, LoginButtonTapped);

            var loginHolder = new Center();
            LoginButton.Id = nameof(LoginButton);
            LoginButton.Text = "Log in";
            LoginButton.On(x => x.Tapped, LoginButtonTapped);

            var resendHolder = new Center();
            txtResendCode.Id = nameof(txtResendCode);
            txtResendCode.Translate = true;
            txtResendCode.Text = "Resend code";
            txtResendCode.On(x => x.Tapped, ResendCodeTapped)
                .Set(x => x.Style.Height = Length.AutoStrategy.Explicit).Set(x => x.Style.Width = 100.Percent())
                .Set(x => x.Style.TextAlignment = Alignment.Middle);

            await pinHolder.Add(Pin);
            await loginHolder.Add(LoginButton);
            await resendHolder.Add(txtResendCode);

            await Container.AddRange(new View[] { CheckEmailSubtitle, txtEmail, pinHolder, loginHolder, resendHolder });
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            txtEmail.Text = Nav.Param<string>("UserEmail");
            Registering = Nav.Param<bool>("IsFromSignUp");
            Pin.Focus();

            if (Registering)
                Analytics.Record(OnboardingScope, $"EnterPin");

            // Polling starts only after the page is shown and runs off the UI thread, so the
            // two-second waits never block input.
            await WhenShown(() => Thread.Pool.RunOnNewThread(CheckForBounce));
            LoginButton.Translate();
        }

        async Task CheckForBounce()
        {
            // The loop ends when the page is disposed, when another page is current, or after one
            // bounce alert. Any exception is swallowed, so a failed check simply retries after the
            // next delay.
            while (true)
            {
                await Task.Delay(2.Seconds());
                if (IsDisposed) return;
                if (Nav.CurrentPage is not Login) return;

                try
                {
                    if (!await Authentication.IsBounced(txtEmail.Text)) continue;
                    await Alert.Show("Incorrect Email?", $"We tried to send your pin to {txtEmail.Text} but it failed.");
                    break;
                }
                catch { }
            }
        }

        public async Task ResendCodeTapped()
        {
            // Takes the address from the navigation parameter rather than from txtEmail.
            var email = Nav.Param<string>("UserEmail");
            // Offline taps only show a toast; Claim is not attempted.
            if (await Session.IsOffline()) { Alert.Toast("Network is not available").RunInParallel(); return; }

            try { await Authentication.Claim(email, isLogin: !Registering); }
            catch (Exception ex) { await Alert.Show(ex.Message); }
        }

        public async Task LoginButtonTapped()
        {
            try
            {
                // An empty PIN stops before any network call; during sign-up it is logged as
                // WrongPin.
                if (Pin.Text.IsEmpty()) { Alert.Toast("Please enter the pin.").RunInParallel(); if (Registering) Analytics.Record(OnboardingScope, "WrongPin"); return; }
                // A false result leaves the user on the page with no message, while a thrown error
                // reaches the catch below and is shown as a toast.
                if (!await Authentication.Login(txtEmail.Text, Pin.Text, isLogin: !Registering)) return;
                // Saves the second item of the locally held progress state together with true;
                // this completes before analytics and navigation.
                await ProgressReportState.Set(ProgressReportState.GetLocal().Item2, true);
                Analytics.Record("Email:Success");

                if (Registering)
                    Analytics.Record(OnboardingScope, $"SuccessPin");

                await CleanDispatch(Registering: Registering);
            }

            catch (Exception ex)
            {
                Analytics.Record("Email:Failed");
                // The exception message is sent in the Email field of the event payload.
                Analytics.Record(OnboardingScope, $"Failed", new { Email = ex.Message });

                Alert.Toast(ex.Message).RunInParallel();
            }
        }

        /// <summary>
        /// Uses Nav.Go with the optional social photo URL and sign-up flag as parameters for
        /// LoginWait; it is static so other login paths can call it too.
        /// </summary>
        public static Task CleanDispatch(string socialPhotoUrl = null, bool Registering = false) => Nav.Go<LoginWait>(new { socialPhotoUrl, Registering });
    }
}
