/*
 * Builds the learning-goal onboarding page: an illustration that follows Model.SelectedImage,
 * three checkbox-style goal choices, and a Continue button enabled by Model.HasSelected. Each
 * choice's Checked state is bound to the model and taps call the matching Tap method, while the
 * Choice subclass turns the checked value into a background colour and label weight. Back taps are
 * routed to Model.TapBack.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using VM.Pages;
using Domain;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Onboarding/LearningGoal.zbl")]
    class LearningGoal : OnboardingPage<VM.Pages.LearningGoal>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // This 150-high spacer holds the image and is Ignored when Session.SmallDevice is
            // true, which drops the illustration on small screens.
            var __hSpacer1 = new HSpacer
            {
            }.Bind("Ignored", () => Session.SmallDevice).Set(x => x.Style.Height = 150);
            // Stretch.None draws the image at its own size inside the spacer.
            var __solveRioImage1 = new SolveRioImage
            {
                Stretch = Stretch.None
            }.Bind("Path", () => Model.SelectedImage);
            var __vGap1 = new VGap
            {
                Xs = true
            };
            var __choice1 = new Choice
            {
                Text = "Improve my general English"
            }.Bind("Checked", () => Model.IsGeneralSelected).On(x => x.Tapped, () => Model.TapGeneral());
            var __vGap2 = new VGap
            {
                Xs = true
            };
            var __choice2 = new Choice
            {
                Text = "Prepare for IELTS, TOEFL or GRE"
            }.Bind("Checked", () => Model.IsExamSelected).On(x => x.Tapped, () => Model.TapExam());
            var __vGap3 = new VGap
            {
                Xs = true
            };
            var __choice3 = new Choice
            {
                Text = "Learn Business, Professional words"
            }.Bind("Checked", () => Model.IsProfessionSelected).On(x => x.Tapped, () => Model.TapProfession());
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Continue",
                Translate = true
            }.On(x => x.Tapped, () => Model.TapContinue()).Bind("Enabled", () => Model.HasSelected);
            await __hSpacer1.Add(__solveRioImage1);
            // The image area comes first, then the three choices, each preceded by an extra-small
            // gap.
            await Content.AddRange(__hSpacer1, __vGap1, __choice1, __vGap2, __choice2, __vGap3, __choice3);
            await Footer.Add(__primaryButton1);
        }

        /// <summary>
        /// Back is handed to the view model, so it decides what going back does on this page.
        /// </summary>
        public override Task OnBackTapped() => Model.TapBack();

        class Choice : CustomCheckBox
        {
            public override bool Checked
            {
                set
                {
                    // The base setter runs first so the checkbox keeps its own checked state; then
                    // checked means a BrandGreen1 background with a bold label, unchecked a Frame7
                    // background with a light label.
                    base.Checked = value;
                    this.BackgroundColor(value ? SolveRioColors.BrandGreen1 : SolveRioColors.Frame7);

                    if (value) Label.Bold();
                    else Label.Light();
                }
            }

            public Choice()
            {
                // Padding of 30 and radius 5 give every choice the same card shape whatever its
                // state.
                this.Padding(30f).BorderRadius(5);
            }
        }
    }
}
