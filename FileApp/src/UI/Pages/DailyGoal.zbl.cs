/*
 * Builds the daily-goal onboarding page: four cards from Casual to Intense, each with an icon,
 * title and subtitle, and a Continue button enabled by Model.HasSelected. Each card's border
 * follows a Selected flag bound to the view model, and taps go to the matching Tap method, so the
 * model owns which card is chosen. The inner Choice row creates its child views as fields, lets
 * the initializer setters fill them, and only attaches them to the row during OnInitializing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using VM.Pages;
using Domain;

namespace UI.Pages
{
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Onboarding/DailyGoal.zbl")]
    class DailyGoal : OnboardingPage<VM.Pages.DailyGoal>, ITemplate<VM.Pages.DailyGoal>
    {
        /// <summary>
        /// Resolved through ViewModel.The when the page object is created; every binding and tap
        /// handler below reads this field.
        /// </summary>
        public VM.Pages.DailyGoal Model = ViewModel.The<VM.Pages.DailyGoal>();
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __choice1 = new Choice
            {
                Path = "10-Min",
                Title = "Casual",
                Subtitle = "0-10 mins/ day"
            }.Bind("Selected", () => Model.IsCasualSelected).On(x => x.Tapped, () => Model.TapCasual());
            // Path "20-Min" becomes the icon Images/onboarding/20-Min.png through the Choice.Path
            // setter; only this card gets 7.5 of top and bottom margin.
            var __choice2 = new Choice
            {
                Path = "20-Min",
                Title = "Regular",
                Subtitle = "10-20 mins/ day"
            }.Bind("Selected", () => Model.IsRegularSelected).On(x => x.Tapped, () => Model.TapRegular()).Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f));
            var __choice3 = new Choice
            {
                Path = "30-Min",
                Title = "Serious",
                Subtitle = "20-30 mins/ day"
            }.Bind("Selected", () => Model.IsSeriousSelected).On(x => x.Tapped, () => Model.TapSerious());
            // The last card gets a top margin only, since nothing follows it in the content area.
            var __choice4 = new Choice
            {
                Path = "+30-Min",
                Title = "Intense",
                Subtitle = "30+ mins/ day"
            }.Bind("Selected", () => Model.IsIntenseSelected).On(x => x.Tapped, () => Model.TapIntense()).Set(x => x.Style.Margin.Top(7.5f));
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Continue",
                Translate = true
            }.On(x => x.Tapped, () => Model.TapContinue()).Bind("Enabled", () => Model.HasSelected);
            await Content.AddRange(__choice1, __choice2, __choice3, __choice4);
            await Footer.Add(__primaryButton1);
        }

        class Choice : Row
        {
            /// <summary>
            /// These views exist from construction so the Path, Title and Subtitle setters can
            /// write to them before OnInitializing adds them to the row.
            /// </summary>
            readonly ImageView Icon = new ImageView().Size(88);
            readonly Bold Primary = new Bold().TextColor(SolveRioColors.Text).Translate();
            readonly Light Secondary = new Light().TextColor(SolveRioColors.Eggplant2.OrIfDark(SolveRioColors.White2)).Translate();

            /// <summary>
            /// For example, "+30-Min" gives Images/onboarding/+30-Min.png; the value is inserted
            /// unchanged.
            /// </summary>
            public string Path { set => Icon.Path = $"Images/onboarding/{value}.png"; }
            public string Title { set => Primary.Text = value; }
            public string Subtitle { set => Secondary.Text = value; }

            /// <summary>
            /// The border is always 1 wide; only its colour changes, and unselected cards use
            /// Frame3, the same as their background, so they look borderless.
            /// </summary>
            public bool Selected { set => this.Border(1, color: value ? SolveRioColors.Turquoise : SolveRioColors.Frame3); }

            public Choice()
            {
                // ClipChildren keeps the 88-size icon inside the rounded corners of radius 5.
                this.BackgroundColor(SolveRioColors.Frame3).BorderRadius(5).Set(x => x.ClipChildren = true);
            }

            /// <summary>
            /// The base call runs first, then the row is filled left to right: icon, small gap, and
            /// a stack of top gap, title, extra-small gap and subtitle.
            /// </summary>
            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                await Add(Icon);
                await Add(new HGap().Xs());

                var texts = new Stack();

                await texts.Add(new VGap());
                await texts.Add(Primary);
                await texts.Add(new VGap().Xxs());
                await texts.Add(Secondary);

                await Add(texts);
            }
        }
    }
}
