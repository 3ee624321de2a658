/*
 * Builds the closing onboarding page: a translated "You are all set!" title, a centered
 * illustration sized from the root view, and a footer Continue button. Tapping the button hands
 * control to the view model through TapContinue.
 */
namespace UI.Pages
{
    using Olive;
    using System;
    using System.Threading.Tasks;
    using VM.Pages;
    using Zebble;
    using Zebble.Services.Css;
    using Domain;
    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/AllSet.zbl")]
    class AllSet : OnboardingPage<VM.Pages.AllSet>
    {
        protected override async Task InitializeFromMarkup()
        {
            // The base initialization is awaited first, before anything is added to the inherited
            // Content and Footer containers.
            await base.InitializeFromMarkup();
            var __BigTitle1 = new BigTitle { Text = "You are all set!", Translate = true };

            var __Center1 = new Center
            {
            };

            // Height and width are bound to the root's size through LimitMax(300f). The top margin
            // is a sixth of the root height, so a 900-high root gives a 150 margin.
            var __ImageView1 = new ImageView
            {
                Path = "Images/Lexi/AllSet.png",
                Alignment = Alignment.Center,
            }.Set(x => x.Style.Height = new Zebble.Length.BindingLengthRequest(View.Root.Height, a => a.LimitMax(300f))).Set(x => x.Style.Width = new Zebble.Length.BindingLengthRequest(View.Root.Width, a => a.LimitMax(300f))).Set(x => x.Style.Margin.Top = new Zebble.Length.BindingLengthRequest(View.Root.Height, a => a / 6f));

            var PrimaryButton = new PrimaryButton { Text = "Continue", Translate = true };

            var __PrimaryButton1 = PrimaryButton.On(x => x.Tapped, () => Model.TapContinue());

            // The image goes into the Center before the Center is added to Content.
            await __Center1.Add(__ImageView1);
            await Content.AddRange(__BigTitle1, __Center1);
            await Footer.Add(__PrimaryButton1);
        }
    }
}
