/*
 * Builds the age question page of onboarding: three tappable age-range choices in the content area
 * and a Continue button in the footer. Each choice takes its highlighted look from a Model flag
 * and passes taps to a matching Model method, so the view model decides what is selected and the
 * view only redraws. Continue stays disabled until Model.HasSelected is true.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using VM.Pages;
using Zebble;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Onboarding/AgeSelection.zbl")]
    class AgeSelection : OnboardingPage<VM.Pages.AgeSelection>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Binding "Selected" to Model.AdultSelected re-runs the Choice setter whenever the
            // flag changes; the tap does not toggle anything itself.
            var __choice1 = new Choice
            {
                Text = "Over 18"
            }.Bind("Selected", () => Model.AdultSelected).On(x => x.Tapped, () => Model.TapAdult());
            // Only the middle choice gets 15 of top and bottom margin, which spaces it from both
            // neighbours.
            var __choice2 = new Choice
            {
                Text = "13-17"
            }.Bind("Selected", () => Model.TeenagerSelected).On(x => x.Tapped, () => Model.TapTeenager()).Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f));
            var __choice3 = new Choice
            {
                Text = "8-12"
            }.Bind("Selected", () => Model.ChildSelected).On(x => x.Tapped, () => Model.TapChild());
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Continue",
                Translate = true
            }.On(x => x.Tapped, () => Model.TapContinue()).Bind("Enabled", () => Model.HasSelected);
            // The order given here is the top-to-bottom order on screen.
            await Content.AddRange(__choice1, __choice2, __choice3);
            await Footer.Add(__primaryButton1);
        }

        /// <summary>
        /// Selected has no getter, so the state lives in the view model; true paints a turquoise
        /// background with white text, false a white background with grape text.
        /// </summary>
        class Choice : Regular
        {
            public bool Selected { set => this.BackgroundColor(value ? SolveRioColors.Turquoise : SolveRioColors.White).TextColor(value ? SolveRioColors.White : SolveRioColors.Grape); }

            public Choice()
            {
                // Translate() marks the Text set in the initializers for translation.
                this.Padding(22.5f).BorderRadius(7.5f).Font(20).TextAlignment(Alignment.Right).Translate();
            }
        }

    }
}
