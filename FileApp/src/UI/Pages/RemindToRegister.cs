/*
 * Intro page that asks the user to register. The main button goes to sign-in or sign-up. A
 * "Continue as Guest" button, added at pre-render, shows a waiting indicator and launches
 * practice. For users with more than 20 unknown words, the guest path first shows a data-loss
 * warning, and choosing "Register now" there goes to sign-in instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    class RemindToRegister : IntroPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Buttons.Add(new PrimaryButton("Register (Free)") { CssClass = "happy" }.On(x => x.Tapped, Continue).InCenter());
        }

        protected override string GetDescription() => "Ensure your data won't be lost.";
        protected override string ImageUrl => "images/save-progress.png";
        protected override string GetTitle() => "Save your progress";
        Task Continue() => Nav.Forward<SignInOrSignUp>();

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // The inner await yields the Center that was just added to Wrapper, and the guest
            // button is then added into it.
            await (await Wrapper.Add(new Center())).Add(new SecondaryButton().Text("Continue as Guest").Margin(bottom: 20)
                            .TextAlignment(Alignment.Center).On(x => x.Tapped, RegisterLater)).RaiseGesturesOnUIThread();
        }

        async Task RegisterLater()
        {
            // The count check runs first, so users with 20 or fewer unknown words never see the
            // dialog. With 21 or more, only the "Yes" answer redirects to registration, and "No"
            // falls through to practice.
            if (User.Current.Unknown.Count() > 20 && await Alert.Show("Protect your data!", "Without registering, you may lose your data in a future update.\n\nEnable SolveRio to save your progress in the cloud. We respect your privacy and will never spam you.",
                new KeyValuePair<string, string>("Proceed anyway", "No"), new KeyValuePair<string, string>("Register now", "Yes")) == "Yes")
            {
                await Continue();
                return;
            }

            await Waiting.Show();
            await Practice.Launch();
        }

        protected override bool ShowDailyProgress() => false;
    }
}
