/*
 * Collects an email address and hands it to authentication, then moves to the login page. The
 * markup builds a centred image, the email input, a Next button and a privacy note. The keyboard's
 * Done submit and a tap on Next both run NextButtonTapped. IsLogin is passed unchanged to
 * Authentication.Claim, so the same form serves both sign-up and sign-in.
 */
using System;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Zebble;
using Olive;
using Olive.GenericExtensions;
using Zebble.IO;
using Domain;
using UI.Pages;

namespace UI.Modules
{
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/RegisterModule.zbl")]
    partial class RegisterModule : Zebble.Stack
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __center1 = new Zebble.Center();
            var image = new ImageView{Path="images/onboarding/login-with-email.png"};
            var __center2 = new Zebble.Center();
            Email.Id = "Email";
            Email.TextMode = TextMode.Email;
            Email.Placeholder = "Your email address";
            Email.KeyboardActionType = KeyboardActionType.Done;
            // Pressing Done on the keyboard takes the same path as tapping Next.
            Email.On(x =>x.UserTextChangeSubmitted, NextButtonTapped);
            var __center3 = new Zebble.Center();
            NextButton.Id = "NextButton";
            NextButton.Text = "Next";
            NextButton.On(x=>x.Tapped, () => NextButtonTapped()).Set(x=>{x.Style.Margin.Top = 0;});
            var privacyNote = new TextView{Text="We respect your privacy. We will not spam you, or share your email with third parties."}.Set(x=>{x.Style.Font.Size = 12;});
            var __textView1 = privacyNote.Set(x=>{x.Style.Padding(top: 5, right: 50, bottom: 5, left: 50);}).Set(x=>{x.Style.Margin.Top = 10;}).Set(x=>{x.Style.TextAlignment = Alignment.Center;});
            await __center1.Add(image);
            await __center2.Add(Email);
            await __center3.Add(NextButton);
            await this.AddRange(
                __center1,
                __center2,
                __center3,
                __textView1
            );
        }

        public bool IsLogin { get; set; }

        public TextInput Email = new TextInput();
        public PrimaryButton NextButton = new PrimaryButton();

        async Task NextButtonTapped()
        {
            Email.Text = Email.Text.ToLowerOrEmpty().Trim();
           
            if (Email.Text.IsEmpty() || !Email.Text.IsEmailAddress())
            {
                // The toast is not awaited, so the handler returns at once and the user can
                // correct the input.
                Alert.Toast("Please enter a valid email address.").RunInParallel();
                return;
            }

            // The network is checked only after the format passes, so format errors are reported
            // even offline.
            if (await Session.IsOffline())
            {
                Alert.Toast("Network is not available").RunInParallel();
                return;
            }

            try
            {
                // The app navigates only when Claim returns true, and the login page receives the
                // email as a parameter. A false result leaves the user on this form with no
                // message.
                if (await Authentication.Claim(Email.Text, IsLogin))
                    await Zebble.Nav.Forward<Login>(new { email = Email.Text });
            }
            catch (Exception ex)
            {
                // Any exception from the claim or the navigation is shown to the user as an alert
                // instead of propagating.
                await Alert.Show(ex.Message);
            }
        }
    }
}
