/*
 * Intro screen for the vocabulary assessment. Its button, or the confirming choice in the Skip
 * dialog, marks the intro as completed, saves the user file, waits for the word data to finish
 * loading, sets a new assessment batch as the current discovery batch and moves forward to the
 * self-assessment page. Declining the test in the dialog clears the UI cache and goes to the
 * account page instead.
 */
using System.Threading.Tasks;
using Domain;
using UI.Modules;
using Zebble;

namespace UI.Pages
{
    class AssessmentIntro : IntroPage
    {
        protected override string GetTitle() => "Assessment test";
        protected override string ImageUrl => "images/Assessment.png";
        protected override string GetDescription() => "Answer 48 specific words, and I will estimate your total vocabulary size!";

        async Task Continue()
        {
            await Waiting.Show();
            User.Current.CompletedIntro = true;
            await UserFile.Save();

            await Domain.Words.Initialization;
            Domain.DiscoveryBatch.Current = new Domain.AssessmentBatch();
            await Nav.Forward<SelfAssessment>();
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await Buttons.Add(new PrimaryButton("Begin the test") { CssClass = "happy" }.On(x => x.Tapped, Continue).InCenter());
            await Buttons.Add(new TextView {Text = "Skip"}.Margin(left: 15).TextColor("#aaa").TextAlignment(Alignment.Center).On(x => x.Tapped, SkipTapped));
        }

        async Task SkipTapped()
        {
            // The dialog returns true only for "Take the test", which runs Continue. "Skip anyway"
            // returns false and takes the else branch.
            if (await Alert.Show<bool>("Are you sure?", "Without the assessment test you won't see the right content.",
                new System.Collections.Generic.KeyValuePair<string, bool>("Skip anyway", false),
                new System.Collections.Generic.KeyValuePair<string, bool>("Take the test", true)))
            {
                await Continue();
            }
            else
            {
                await UIContext.ClearCache(); // Add this so after registration and immediately visit this page, we go to the Assessment Test
                await Nav.Go<MyAccount>();
            }
        }

    }
}
