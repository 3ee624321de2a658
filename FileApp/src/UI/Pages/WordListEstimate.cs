/*
 * Onboarding page that reveals an estimate step by step. On navigation, four title lines are
 * filled from the view model's title text. Then the Lottie animation and the category description
 * are faded in, one after another. The Lottie view and the description start at opacity 0 and
 * become visible only through this sequence. Continue calls TapContinue.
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
    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/WordListEstimate.zbl")]
    class WordListEstimate : OnboardingPage<VM.Pages.WordListEstimate>
    {
        /// <summary>
        /// The four title fields are kept as fields so OnNavigationStarted can set their text after
        /// layout is built.
        /// </summary>
        public TitleText PageTitle1 = new();
        public TitleText PageTitle2 = new();
        public TitleText PageTitle3 = new();
        public TitleText PageTitle4 = new();
        public Lottie LottieView = new();
        public Regular CategoryDescription = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __HSpacer1 = new HSpacer
            {
            };

            PageTitle1.Id = nameof(PageTitle1);

            PageTitle2.Id = nameof(PageTitle2);

            PageTitle3.Id = nameof(PageTitle3);

            PageTitle4.Id = nameof(PageTitle4);

            // This stack, holding the Lottie view, is ignored on small devices.
            var __Stack1 = new Stack().Bind("Ignored", () => Session.SmallDevice);

            var __VGap1 = new VGap
            {
            };

            LottieView.Id = nameof(LottieView);

            LottieView.File = "Onboarding/05_Before assessment_A.json";
            // The view starts invisible and is shown only by the fade in OnNavigationStarted.
            LottieView.Set(x => x.Style.Opacity = 0f);

            var __VGap2 = new VGap
            {
            };

            var __Stack2 = new Stack { };

            CategoryDescription.Id = nameof(CategoryDescription);

            CategoryDescription.TextAlignment = Alignment.Center;
            CategoryDescription.Sm = true;
            CategoryDescription.Bind("Text", () => Model.CategoryDescription);
            CategoryDescription.Bind("TextColor", () => SolveRioColors.Eggplant3);
            CategoryDescription.Set(x => x.Style.Opacity = 0f);

            var PrimaryButton = new PrimaryButton { Text = "Continue", Translate = true };

            var __PrimaryButton1 = PrimaryButton.On(x => x.Tapped, () => Model.TapContinue());

            await __HSpacer1.AddRange(PageTitle1, PageTitle2, PageTitle3, PageTitle4);
            await __Stack1.AddRange(__VGap1, LottieView, __VGap2);
            await __Stack2.Add(CategoryDescription);
            await Content.AddRange(__HSpacer1, __Stack1, __Stack2);
            await Footer.Add(__PrimaryButton1);
        }

        protected async override Task OnNavigationStarted()
        {
            await base.OnNavigationStarted();
            // The text must split on newline into at least four parts, because title[0] through
            // title[3] are read. For "A\nB\nC\nD" the titles get A, B, C and D, and any fifth part
            // is unused.
            var title = Model.PageTitleText.Value.Split("\n");
            // Each Then starts its step only after the previous one completes, so the titles, the
            // Lottie view and then the description appear strictly in order.
            await PageTitle1.Text(title[0]).Animate(Animate(PageTitle1)).Then(() => PageTitle2.Text(title[1]).Animate(Animate(PageTitle2))).Then(() => PageTitle3.Text(title[2]).Animate(Animate(PageTitle3))).Then(() => PageTitle4.Text(title[3]).Animate(Animate(PageTitle4))).Then(() => LottieView.Animate(Animate(LottieView))).Then(() => CategoryDescription.Animate(Animate(CategoryDescription)));
        }

        /// <summary>
        /// Builds a new 500 ms animation for the given view that ends at opacity 1, with Bounces
        /// set to 1. Every element in the chain uses its own instance.
        /// </summary>
        private Animation Animate(View view)
        {
            return new Animation
            {
                Duration = 500.Milliseconds(),
                Bounces = 1,
                Change = () => view.Opacity(1f),
            };
        }
    }
}
