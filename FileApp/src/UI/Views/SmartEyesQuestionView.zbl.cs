/*
 * Timed image question. Activate stamps BeginTime, loads the question's image and slowly scales
 * and rotates it across the time limit. A background loop started in OnInitialized polls every 200
 * ms, sets the score from the seconds left and raises CountDown. When time runs out, the image
 * fades and Answered is raised with no choice. Submitting an answer also fades it, and a correct
 * one animates the score. A null BeginTime pauses the countdown.
 */
using System;
using System.Threading.Tasks;
using Domain;
using UI.Modules;
using UI.Pages;
using Zebble;

namespace UI.Views
{
    [EscapeGCop("Auto-generated")]
    public class SmartEyesQuestionView : MultichoiceQuestionView
    {
        public bool IsFirstQuestion = true;
        public DateTime? BeginTime;
        /// <summary>
        /// Static, so all instances share one event; it carries the current score.
        /// </summary>
        public static AsyncEvent<int> CountDown = new AsyncEvent<int>(nameof(CountDown));

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ClipChildren = false;
        }

        public TimeSpan TimeLimit => 12.Seconds(); // 12

        /// <summary>
        /// Null while BeginTime is null. For example, 5.4 s after the start it is 12 - 5.4 = 6.6,
        /// which the cast truncates to 6.
        /// </summary>
        int? SecondsLeft => (int?)BeginTime?.Add(TimeLimit).Subtract(LocalTime.Now).TotalSeconds;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            Definition.Ignored = true;
            Question.Changed += Question_Changed;
            Thread.Pool.RunOnNewThread(DoCountDown);
        }

        void Question_Changed()
        {
            // A new question pauses the countdown until Activate runs, and hides the definition
            // again.
            BeginTime = null;
            Definition.Ignored = true;

            // Starts the image download early, before Activate asks for it again.
            Question.Value.DownloadImage();
        }

        public override Task Activate()
        {
            BeginTime = LocalTime.Now;

            Question.Value.DownloadImage()
                .ContinueWith(async x =>
                {
                    // On a failed download the definition text is shown instead of the image.
                    if (x.IsFaulted)
                    {
                        Alert.Toast("Failed to load the image :(").RunInParallel();
                        Definition.Ignored = false;
                    }
                    else
                    {
                        // Image is null when the page is not a SmartEyesGameView.
                        if (Image == null) return;

                        await Thread.UI.Run(async () => Image.BackgroundImageData = x.GetAlreadyCompletedResult());
                        Thread.UI.Post(() => Image.Animate(duration: TimeLimit, easing: AnimationEasing.Linear,
                            change: p => p.Scale(1.3f).Rotation(10)).RunInParallel());
                    }
                }).RunInParallel();

            return Task.CompletedTask;
        }

        async Task FadeImageOut()
        {
            // Clearing BeginTime first stops the countdown loop from scoring or timing out this
            // question.
            BeginTime = null;

            // Stops the slow zoom before shrinking. With no running animation, ?. gives null,
            // which OrCompleted turns into an awaitable task.
            await (Image.GetRunningAnimation()?.Cancel(Image)).OrCompleted();
            await Image.Animate(duration: 400.Milliseconds(), easing: AnimationEasing.None, x => x.Scale(0).Rotation(-35));
        }

        ImageView Image => GameView?.QuestionImage;

        SmartEyesGameView GameView => Page as SmartEyesGameView;

        protected override Task ApplyVisualFeedback(TextView button)
        {
            if (Question.Value.Status == UserAnswerStatus.Correct) CelebrateScore();

            return Task.WhenAll(base.ApplyVisualFeedback(button), FadeImageOut());
        }

        public Task ButtonTapped(TouchEventArgs e)
        {
            return SubmitAnswer(e.View as PrimaryButton);
        }

        void CelebrateScore()
        {
            GameView.ScoreText.Animate(duration: 1200.Milliseconds(), easing: AnimationEasing.Linear,
                    change: x => x.Opacity(1).Scale(0).Text("+" + Score),
                    finalize: t => t.Opacity(0).Scale(2))
               .RunInParallel();
        }

        bool IsGameActive => GameView?.Status == UI.Pages.GameView.GameStatus.Active;

        protected virtual async Task DoCountDown()
        {
            // The loop ends once this view is disposing or the current page is no longer a
            // GameView.
            while (!IsDisposing && Nav.CurrentPage is UI.Pages.GameView)
            {
                await Task.Delay(200);

                if (SecondsLeft != null && !IsAnswered())
                {
                    if (GameView?.Status == UI.Pages.GameView.GameStatus.UserCancelled)
                    {
                        // A cancelled game navigates back to GamesHome and ends the loop.
                        await Nav.GoBack<GamesHome>();
                        return;
                    }

                    if (IsGameActive)
                    {
                        if (SecondsLeft > 0)
                        {
                            // The score is capped at 10: with 11 seconds left it is 10, with 4
                            // seconds left it is 4.
                            Question.Value.Score = SecondsLeft.Value.LimitMax(10);
                            await CountDown.Raise(Score);
                        }
                        else
                        {
                            // Time is up with no choice made: fade the image, then raise Answered
                            // with UserChoice still unset.
                            await FadeImageOut();
                            await Answered.Raise();
                        }
                    }
                }
            }
        }
    }
}
