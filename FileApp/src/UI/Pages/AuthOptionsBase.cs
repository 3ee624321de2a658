/*
 * Builds the sign-in choices of an onboarding page as three buttons, for Apple, Google and Email,
 * each bound to the view model's Mode and sending its tap to TapApple, TapGoogle or TapEmail.
 * InitializeFromMarkup runs the base setup first, because Footer is used later in that method. It
 * then fills the Apple and Google stacks, adds them to Footer and appends the email button last. A
 * nested abstract button type holds the shared styling and label logic, and three small subclasses
 * supply each button's name, colours and icon.
 */
using System.Threading.Tasks;
using Domain;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/AuthOptionsBase.zbl")]
    abstract class AuthOptionsBase<TViewModel> : OnboardingPage<TViewModel>
        where TViewModel : VM.Pages.AuthOptionsBase
    {
        public Stack Apple = new Stack();
        public Stack Google = new Stack();

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Apple.Id = "Apple";
            // The Apple stack starts with Ignored set, so it is built, bound and added to Footer
            // but left out of layout while that flag holds.
            Apple.Ignored = true;
            Apple.Set(x => x.Style.Margin.Bottom(3.75f));
            await Apple.Add(new AppleButton().Bind("Mode", () => Model.Mode).On(v => v.Tapped, () => Model.TapApple()));

            Google.Id = "Google";
            Google.Set(x => x.Style.Margin.Bottom(3.75f));
            new GoogleButton().Bind("Mode", () => Model.Mode).On(v => v.Tapped, () => Model.TapGoogle())
                .AddTo(Google);

            // The order of AddRange sets the vertical order, so Apple sits above Google and the
            // email button follows both.
            await Footer.AddRange(Apple, Google);

            new EmailButton().Bind("Mode", () => Model.Mode).On(v => v.Tapped, () => Model.TapEmail()).AddTo(Footer);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
        }

        abstract class AuthButton : Row
        {
            public VM.Pages.AuthOptionsBase.AuthMode Mode { get; set; }
            string Name { get; set; }
            /// <summary>
            /// Only Login counts here; any other Mode value gives the "Continue" wording.
            /// </summary>
            bool IsLogin => Mode == VM.Pages.AuthOptionsBase.AuthMode.Login;

            readonly Icon Icon = new Icon { Sm = true }.CenterVertically();
            readonly Subtitle Text = new Subtitle().Translate();

            /// <summary>
            /// The constructor only styles the row and prepares the icon and text. The children are
            /// added in OnInitializing, after Mode has had a chance to be bound.
            /// </summary>
            public AuthButton(string name, Olive.Bindable<Zebble.Color> bgColor, string iconName, Olive.Bindable<Zebble.Color> textColor, bool iconForceLight = false)
            {
                Name = name;
                this.Padding(15).BorderRadius(15).BackgroundColor(bgColor);

                Icon.ForceLight(iconForceLight).Of(iconName);
                Text.TextColor(textColor);
            }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                // The label is computed once at initialization. With Mode Login and Name "Google"
                // it reads "Sign in with Google"; with any other mode it reads "Continue with
                // Google".
                Text.Text((IsLogin ? "Sign in" : "Continue") + " with " + Name);
                // The HGap separates the icon from the label inside the row.
                await AddRange(Icon, new HGap(), Text);
            }
        }

        class AppleButton : AuthButton
        {
            public AppleButton() : base("Apple", SolveRioColors.Inverted, "apple", SolveRioColors.Frame5, iconForceLight: true) { }
        }

        class GoogleButton : AuthButton
        {
            public GoogleButton() : base("Google", SolveRioColors.White, "gmail-2", SolveRioColors.Black) { }
        }

        class EmailButton : AuthButton
        {
            public EmailButton() : base("Email", SolveRioColors.Turquoise, "mail", SolveRioColors.White, iconForceLight: true) { }
        }
    }
}
