/*
 * Shared page shape for onboarding subject pickers. Each derived page supplies a view model based
 * on VM.Pages.SubjectSelectionBase. The page hosts the PickFavorites module with the view model's
 * PickFavorites, and a footer with Continue (TapContinue) plus a hint. The hint is ignored on
 * small devices.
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
    using UI.Modules;
    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/SubjectSelectionBase.zbl")]
    internal abstract class SubjectSelectionBase<TViewModel> : OnboardingPage<TViewModel> where TViewModel : VM.Pages.SubjectSelectionBase
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __PickFavorites1 = new UI.Modules.PickFavorites
            {
                Model = Model.PickFavorites,
            };

            var __PrimaryButton1 = new PrimaryButton { Text = "Continue", Translate = true }.On(x => x.Tapped, () => Model.TapContinue());

            // Binding Ignored to Session.SmallDevice drops this hint from layout on small screens,
            // leaving the footer with just the button.
            var __Info1 = new Info
            {
                Translate = true,
                Text = "You can edit or add more later.",
            }.Bind("Ignored", () => Session.SmallDevice);

            await Content.Add(__PickFavorites1);
            await Footer.AddRange(__PrimaryButton1, __Info1);
        }

        public async override Task OnPreRender()
        {
            await base.OnPreRender();

            // After the base pre-render, Content is switched to a content-driven height, so it
            // sizes to the favorites module.
            Content.Height(Length.AutoStrategy.Content);
        }
    }
}
