/*
 * A registration step with four rounded inputs for email, first name, last name and year of birth,
 * each bound to the matching Model property. The year of birth field uses number entry. A signup
 * image is hidden while Model.KeyboardIsUp is true, and its whole Center is hidden on small
 * devices. Tapping the image or the footer's "Next" button calls Model.Continue, and a terms
 * notice follows the button in Footer.
 */
using Domain;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/RegistrationForm.zbl")]
    class RegistrationForm : OnboardingPage<VM.Pages.RegistrationForm>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The first row has no top margin, later rows get 15 and the image block gets 30. The
            // Xl flag is applied to the whole spacer.
            new VSpacer
            {
                new FormRow
                {
                    await new SolveRioTextInput { Rounded = true, Placeholder = "Email Address", Translate = true }.Bind(nameof(SolveRioTextInput.Text), () => Model.Email)
                },
                new FormRow
                {
                    await new SolveRioTextInput { Rounded = true, Placeholder = "First Name", Translate = true }.Bind(nameof(SolveRioTextInput.Text), () => Model.FirstName)
                }.Set(x => x.Style.Margin.Top(15)),
                new FormRow
                {
                    await new SolveRioTextInput { Rounded = true, Placeholder = "Last Name", Translate = true }.Bind(nameof(SolveRioTextInput.Text), () => Model.LastName)
                }.Set(x => x.Style.Margin.Top(15)),
                new FormRow
                {
                    await new SolveRioTextInput { Rounded = true, Placeholder = "Year of birth", TextMode = TextMode.Number, Translate = true }.Bind(nameof(SolveRioTextInput.Text), () => Model.BirthYear)
                }.Set(x => x.Style.Margin.Top(15)),
                new Center
                {
                    await new Icon { Path = "Images/onboarding/signup.png", Xxxxl = true }.Bind("Ignored", () => Model.KeyboardIsUp).On(v => v.Tapped, () => Model.Continue()),
                }.Bind("Ignored", () => Session.SmallDevice).Set(x => x.Style.Margin.Top(30))
            }.Set(x => x.Xl = true).AddTo(Content);

            // Footer.Add is awaited so the button is in place before the terms notice is appended
            // below it.
            await Footer.Add(new PrimaryButton { Text = "Next", Translate = true }.On(v => v.Tapped, () => Model.Continue()));
            new Info { Text = "By creating an account, you agree to our terms and privacy policy.", Translate = true }.AddTo(Footer);
        }
    }
}
