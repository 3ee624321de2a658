/*
 * Offers the sign-up choices after onboarding. InitializeFromMarkup builds a title, a Lottie
 * animation, a gap line and four provider buttons, each wrapped in its own Center container. The
 * Google, Facebook and Email buttons are rows of icon and text, with handlers on Touched.
 * OnInitializing records entry, always hides the Apple container, and hides the Facebook container
 * when the Facebook feature is off. Each handler first checks that the device is online, then
 * records an analytics event. Email moves forward to RegistrationForm; Google and Facebook hand
 * off to LoginService and report any exception instead of showing it.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/SignInOrSignUp.zbl")]
    class SignInOrSignUp : UI.Templates.NoTabs
    {
        static readonly Domain.AnalyticsScope OnboardingScope = new Domain.AnalyticsScope(Domain.AnalyticsCategory.Onboarding, nameof(SignInOrSignUp));

        public Center AppleButtonContainer = new Center();
        public AppleSignInButton BtnApple = new AppleSignInButton();
        public Center GoogleButtonContainer = new Center();
        public Row BtnGoogle = new Row();
        public Center FacebookButtonContainer = new Center();
        public Row BtnFacebook = new Row();
        public Center EmailButtonContainer = new Center();
        public Row BtnEmail = new Row();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var title = new BigTitle
            {
                Translate = true,
                Text = "Save your progress",
                TextColor = Domain.SolveRioColors.Grape2,
            }.Set(x => x.Style.Margin(null, null, null, 20, 0, 20, 0));

            var animation = new Lottie
            {
                File = "Onboarding/04_Signup.json",
            };

            var gap = new GapLine();

            AppleButtonContainer.Id = nameof(AppleButtonContainer);
            BtnApple.Id = nameof(BtnApple);
            // The Apple button is set to register mode, matching this page's sign-up purpose.
            BtnApple.Mode = SignStyle.Register;
            BtnApple.Set(x => x.Style.Margin.Bottom = 20);

            GoogleButtonContainer.Id = nameof(GoogleButtonContainer);
            BtnGoogle.Id = nameof(BtnGoogle);
            BtnGoogle.CssClass = "image-button";
            // The handler is bound to Touched, not Tapped, so it fires on touch.
            BtnGoogle.On(x => x.Touched, BtnGoogleSignUpTapped);

            // The ContentHolder row holds the icon and label side by side inside the image-button
            // row; the Facebook and Email buttons repeat this same structure.
            var googleContent = new Row { CssClass = "ContentHolder" };
            var googleIcon = new ImageView();
            var googleText = new SolveRioTextView
            {
                Translate = true,
                Text = "Continue with Google",
            };

            FacebookButtonContainer.Id = nameof(FacebookButtonContainer);
            BtnFacebook.Id = nameof(BtnFacebook);
            BtnFacebook.CssClass = "image-button";
            BtnFacebook.On(x => x.Touched, BtnFacebookSignUpTapped);

            var facebookContent = new Row { CssClass = "ContentHolder" };
            var facebookIcon = new ImageView();
            var facebookText = new SolveRioTextView
            {
                Translate = true,
                Text = "Continue with Facebook",
            };

            EmailButtonContainer.Id = nameof(EmailButtonContainer);
            BtnEmail.Id = nameof(BtnEmail);
            BtnEmail.CssClass = "image-button";
            BtnEmail.On(x => x.Touched, BtnEmailSignUpTapped);

            var emailContent = new Row { CssClass = "ContentHolder" };
            var emailIcon = new ImageView();
            var emailText = new SolveRioTextView
            {
                Translate = true,
                Text = "Continue with Email",
            };

            await googleContent.AddRange(new View[] { googleIcon, googleText });
            await facebookContent.AddRange(new View[] { facebookIcon, facebookText });
            await emailContent.AddRange(new View[] { emailIcon, emailText });

            await BtnGoogle.Add(googleContent);
            await BtnFacebook.Add(facebookContent);
            await BtnEmail.Add(emailContent);

            await AppleButtonContainer.Add(BtnApple);
            await GoogleButtonContainer.Add(BtnGoogle);
            await FacebookButtonContainer.Add(BtnFacebook);
            await EmailButtonContainer.Add(BtnEmail);

            // The array order fixes the vertical order on screen; hidden containers keep their
            // place but are ignored.
            await Body.AddRange(new View[]
            {
                title, animation, gap,
                AppleButtonContainer, GoogleButtonContainer, FacebookButtonContainer, EmailButtonContainer
            });
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Domain.Analytics.Record(OnboardingScope, "Enter");
            // Passing true hides the Apple option whatever the platform, so only Google, Email and
            // possibly Facebook are visible.
            await AppleButtonContainer.IgnoredAsync(true);
            // Features.IsFacebookEnabled decides visibility each time the page initializes.
            await FacebookButtonContainer.IgnoredAsync(!Domain.Services.Features.IsFacebookEnabled());
        }

        private async Task BtnEmailSignUpTapped()
        {
            // The offline check comes before analytics, so offline taps are never recorded.
            if (await Domain.Session.IsOffline()) { Alert.Toast("Network is not available").RunInParallel(); return; }

            Domain.Analytics.Record(OnboardingScope, "Email");
            // Forward keeps this page on the navigation stack so the user can come back.
            await Nav.Forward<RegistrationForm>();
        }

        private async Task BtnFacebookSignUpTapped()
        {
            if (await Domain.Session.IsOffline()) { Alert.Toast("Network is not available").RunInParallel(); return; }

            Domain.Analytics.Record(OnboardingScope, "fb");
            // Failures are only passed to Report; the user gets no alert here.
            try { await Domain.LoginService.LoginWithFaceBook(); }
            catch (Exception ex) { await ex.Report(); }
        }

        private async Task BtnGoogleSignUpTapped()
        {
            if (await Domain.Session.IsOffline()) { Alert.Toast("Network is not available").RunInParallel(); return; }

            Domain.Analytics.Record(OnboardingScope, "Gmail");
            // isLogin is false because this page is the sign-up path.
            try { await Domain.LoginService.LoginWithGoogle(isLogin: false); }
            catch (Exception ex) { await ex.Report(); }
        }
    }
}
