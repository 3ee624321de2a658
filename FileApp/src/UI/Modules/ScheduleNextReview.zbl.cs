/*
 * Builds a popup row for one learning: a tappable panel showing how often the word was remembered,
 * with a segment bar filled to the learnt count, and a button that accepts the next review or
 * opens the review plan first. The constructor sets Learning and Forgot, which the markup reads
 * for colours and visibility. OnInitialized then colours the bar.
 */
namespace UI.Modules
{
    using Domain;
    using Olive;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using UI.Pages;
    using Zebble;

    partial class ScheduleNextReview
    {
        Learning Learning;
        Word Word;
        bool Forgot;

        public ScheduleNextReview(Learning learning)
        {
            Learning = learning;
            Word = learning.Word;
            Button.Tapped.Handle(Nav.HidePopUp<TouchEventArgs>);
            // When Forgot is set, the button turns violet and the remembered panel is hidden.
            Forgot = Nav.Param<DefinitionVisitPurpose>("purpose") == DefinitionVisitPurpose.Forgot;
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // This runs after the markup, so the step canvases already exist.
            ReviewStepsStatus();

            if (Learning.InLearningProcess)
                ReviewText.BorderRadius(15);
        }

        Color ButtonColor()
        {
            if (!Forgot) return SolveRioColors.Turquoise;
            return SolveRioColors.Violet;
        }

        string TimesRemembered()
        {
            switch (Learning.RememberCount)
            {
                case 0: return "Never before";
                case 1: return "Once so far";
                case 2: return "Twice so far";
                default: return Learning.RememberCount + " times";
            }
        }

        async Task ProgressTapped()
        {
            await Alert.Show(Learning.Word.ToString(), Learning.GenerateLearningStory(), new KeyValuePair<string, string>("OK", "OK"));
        }

        void ReviewStepsStatus()
        {
            var learntCount = Learning.GetLearntCount();
            var steps = Steps.AllChildren<Canvas>().ToArray();

            // With 11 steps and a learnt count of 3, indexes 0–2 turn green. Any count above 11
            // fills every step.
            for (var index = 0; index < steps.Length; index++)
            {
                steps[index].Height(7).Background(SolveRioColors.Frame).Margin(right: 2);

                if (index < learntCount)
                    steps[index].BackgroundColor = SolveRioColors.BrandGreen;
            }
        }

        async Task MoreTapped()
        {
            // The review plan opens first, then accepting hides the popup and dismisses the card.
            await ReviewPlan.Launch(Learning, true);
            await AcceptReview();
        }

        public async Task AcceptReview()
        {
            await Nav.HidePopUp();

            // This only acts on a Challenge page. A null active card falls back to a completed
            // task.
            if (Nav.CurrentPage is Challenge challenge)
                await (challenge.Deck.ActiveCard?.Dismiss() ?? Task.CompletedTask);
        }
    }
}
