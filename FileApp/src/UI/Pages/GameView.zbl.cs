/*
 * Runs a quiz page over the current game session's questions, showing one question at a time and
 * moving to the result page when the questions run out or the time expires. Two question views
 * share the wrapper and trade roles: the current one fades up and out, while the other waits below
 * the visible area with the next question and animates in. When a timer is shown, a background
 * loop polls the shared status every 300 ms. Cancelling sets that status so the loop itself
 * navigates home, and completion saves the score first.
 */
using Domain;
using System.Threading;
using System.Threading.Tasks;
using UI.Modules;

namespace UI.Pages
{
    using UI.Views;
    using Zebble;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using UI.Templates;

    [EscapeGCop("Auto-generated")]
    public abstract class GameView : NoTabs
    {
        public GameTimer timeProgress;
        public ProgressStep progressStep;
        public Stack MediaContainer;
        public Stack QuestionsWrapper;
        /// <summary>
        /// Cancelled by Cancel; the same token is given to the countdown task and checked by its
        /// loop.
        /// </summary>
        private readonly CancellationTokenSource TokenSource = new CancellationTokenSource();
        /// <summary>
        /// Written by the countdown, Cancel and PlaceNextQuestion; the countdown loop and the image
        /// prefetch stop once it leaves Active.
        /// </summary>
        internal GameStatus Status;
        public DateTime BeginTime;

        public static TimeSpan AnimateOutDuration = 200.Milliseconds();

        public enum GameStatus { Active, TimedOut, UserCancelled, Completed }  
        
        /// <summary>
        /// FadeCurrentQuestionOut swaps these references, so the view that just left becomes the
        /// spare for the question after next.
        /// </summary>
        GameQuestionView CurrentQuestionView, NextQuestionView;

        protected Domain.GameQuestion CurrentQuestion;

        public abstract int TimePerQuestion { get; }

        protected abstract GameQuestionView CreateQuestionView();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // The timer row is left out of layout when TimePerQuestion is zero or less.
            var __center1 = new Center { Ignored = !ShowTimer };
            timeProgress = new GameTimer { Id = "timeProgress", MaxSeconds = TimerSeconds };
            var __center2 = new Center();
            progressStep = new ProgressStep { Id = "progressStep" };
            MediaContainer = new Zebble.Stack { Id = "MediaContainer" };
            QuestionsWrapper = new Zebble.Stack { Id = "QuestionsWrapper", ClipChildren = false };

            await __center1.Add(timeProgress);
            await __center2.Add(progressStep);
            await Body.AddRange(__center1, __center2, MediaContainer, QuestionsWrapper);
        }

        /// <summary>
        /// For example, 10 questions at 6 seconds each give a 60-second timer.
        /// </summary>
        public int TimerSeconds => Questions.Length * TimePerQuestion;

        /// <summary>
        /// Whole seconds until BeginTime plus TimerSeconds, cut toward zero: with 60 s in total and
        /// 12.7 s gone this gives 47.
        /// </summary>
        int SecondsLeft => (int)BeginTime.AddSeconds(TimerSeconds).Subtract(LocalTime.Now).TotalSeconds;

        bool ShowTimer => TimePerQuestion > 0;

        protected Domain.GameQuestion[] Questions => Domain.GameSession.Current.Questions;

        protected override bool ShowDailyProgress() => false;

        protected virtual async Task CountDown(CancellationToken token)
        {
            while (Status == GameStatus.Active && !token.IsCancellationRequested)
            {
                // Flipping to TimedOut ends the loop on the next check.
                if (SecondsLeft <= 0) Status = GameStatus.TimedOut;
                else
                {
                    await timeProgress.RefreshUI(SecondsLeft);
                    await Task.Delay(300);
                }
            }

            // The loop also ends when other code changes the status; Completed is not handled here
            // because PlaceNextQuestion already completed the game.
            if (Status == GameStatus.UserCancelled) await ReturnHome();
            else if (Status == GameStatus.TimedOut) await Complete();
        }

        /// <summary>
        /// Room left for a question once the timer, progress and media rows are taken off, with 50
        /// more units held back.
        /// </summary>
        public virtual float GetMaxQuestionHeight() => BodyScrollerWrapper.ActualHeight - timeProgress.ActualHeight - progressStep.ActualHeight - MediaContainer.ActualHeight - 50;

        async Task Complete()
        {
            GameSession.Current.SaveScore();
            await Nav.Forward<GameResult>();
        }
        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // The body is at least as tall as the visible area, and the scroller's height follows
            // the smaller of the wrapper and the body.
            Body.Height.MinLimit = BodyScrollerWrapper.ActualHeight;
            BodyScroller.Background(SolverioColors.BrandGreen).Height.BindTo(BodyScrollerWrapper.Height, Body.Height, Math.Min);
            SafeAreaContainer.Padding(bottom: Device.Screen.SafeAreaInsets.Bottom).Background(SolverioColors.BrandGreen);

            await NavBar.AddButton(ButtonLocation.Left, new CloseButton(Cancel));

            await WhenShown(async () =>
            {
                // The clock starts when the page is shown, before the first question animates in.
                BeginTime = LocalTime.Now;
                await PlaceNextQuestion(first: true);

                if (ShowTimer) Task.Factory.StartNew(() => CountDown(TokenSource.Token), TokenSource.Token).RunInParallel();

                if (QuestionsWrapper.Height.IsAuto())
                    QuestionsWrapper.Height(QuestionsWrapper.CurrentChildren.First().ActualHeight);
            });

            Nav.HardwareBack.Handle(Cancel);
        }

        async Task Cancel()
        {
            TokenSource.Cancel();

            // With a timer, the countdown loop performs the navigation once it sees this status;
            // without one there is no loop, so this method navigates directly.
            if (ShowTimer) Status = GameStatus.UserCancelled;
            else await ReturnHome();
        }

        async Task ReturnHome()
        {
            await Nav.GoBack<GamesHome>();

            // Any MainTabs in the view tree is brought in front after going back.
            Root.AllDescendents().OfType<MainTabs>().Do(x => x.BringToFront());
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            // The first view gets question one here; PlaceNextQuestion(first: true) later adds the
            // spare view with question two.
            CurrentQuestionView = await PrepareQuestionView(Questions.FirstOrDefault());

            if (UsesImages) Thread.Pool.RunOnNewThread(EarlyFetchImages);
        }

        protected virtual async Task OnAnswered()
        {
            if (BodyScroller.ScrollY > 0)
                BodyScroller.ScrollTo(0, null, true).RunInParallel();

            // Only questions with a recorded answer status are marked in the session.
            if (CurrentQuestion.Status != UserAnswerStatus.None)
                Domain.GameSession.Current.MarkAnswered(CurrentQuestion);

            await PlaceNextQuestion();
        }



        void FadeCurrentQuestionOut()
        {
            var v = CurrentQuestionView;
            // The outgoing view rises, shrinks and fades, and this animation is not awaited.
            var animation = Animation.Create(CurrentQuestionView, AnimateOutDuration, AnimationEasing.EaseInOut, p => p.Opacity(0).Y(-150).Scale(0.3f));

            animation.OnCompleted(() =>
            {
                // Once hidden, the view is moved below the visible area at full scale and given
                // the question after the new current one, or keeps its old question when there is
                // none.
                v.Y(Bottom()).Scale(1);
                v.Question.Value = GetNextQuestion() ?? v.Question.Value;
            });

            CurrentQuestionView.Animate(animation).RunInParallel();

            var temp = CurrentQuestionView;
            CurrentQuestionView = NextQuestionView;
            NextQuestionView = temp;
        }

        /// <summary>
        /// Returns null when the current question is not in the list.
        /// </summary>
        Domain.GameQuestion GetNextQuestion() => Questions.Lacks(CurrentQuestion) ? null : Questions.GetElementAfter(CurrentQuestion);

        protected virtual async Task PlaceNextQuestion(bool first = false)
        {
            // The first call starts from question one and readies the spare view with question
            // two.
            if (first || Questions.Lacks(CurrentQuestion))
            {
                CurrentQuestion = Questions.FirstOrDefault();
                NextQuestionView = await PrepareQuestionView(Questions.ExceptFirst(1).FirstOrDefault());
            }
            else
            {
                CurrentQuestion = GetNextQuestion();
                await progressStep.GoNext();
                FadeCurrentQuestionOut();
            }

            // An empty list or a passed last question both end the game here.
            if (CurrentQuestion == null)
            {
                Status = GameStatus.Completed;
                await Complete();
                return;
            }

            if (SupportsPronounciation) SpeakerIcon.Set(CurrentQuestion.Answer);

            await AnimateQuestionIn();
        }

        protected virtual async Task AnimateQuestionIn()
        {
            await CurrentQuestionView.BringToFront();

            // The view may already hold this question from when it was prepared.
            if (CurrentQuestionView.Question.Value != CurrentQuestion)
                CurrentQuestionView.Question.Value = CurrentQuestion;

            var animation = new Animation()
            {
                Change = () => CurrentQuestionView.Opacity(1).Y(0),
            }.Easing(AnimationEasing.EaseOut, EasingFactor.Cubic);
            await CurrentQuestionView.Animate(animation);
            await CurrentQuestionView.Activate();
        }

        protected virtual bool SupportsPronounciation => true;

        /// <summary>
        /// Distance from the wrapper's top to the scroller's bottom, used as a Y offset that parks
        /// a view just below the visible area.
        /// </summary>
        float Bottom() => BodyScroller.ActualHeight - QuestionsWrapper.CalculateAbsoluteY();

        Task<GameQuestionView> PrepareQuestionView(Domain.GameQuestion question)
        {
            // Each view starts transparent and below the visible area, and reports its answers to
            // OnAnswered.
            var result = CreateQuestionView().Opacity(0).Y(Bottom()).On(x => x.Answered, OnAnswered);
            result.Question.Value = question;
            return QuestionsWrapper.Add(result);
        }

        protected virtual bool UsesImages => false;

        async Task EarlyFetchImages()
        {
            foreach (var question in Questions.ExceptFirst(1).ToArray())
            {
                // Prefetch stops once the game leaves Active, and a failed download does not stop
                // the rest.
                if (Status != GameStatus.Active) return;

                try { await question.DownloadImage(); } catch { }
            }
        }

        protected override async Task AddBackOrMenu()
        {
            // The speaker button's content is set for each question in PlaceNextQuestion.
            if (SupportsPronounciation) await NavBar.AddButton(ButtonLocation.Right, new SpeakerIcon());
        }
    }
}
