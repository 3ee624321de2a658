/*
 * Shows the result screen for the current GameSession. It displays the score as a percentage with
 * award and cup images, plus buttons to view answers, start again, quit or share. OnInitializing
 * computes Score before OnInitialized reads it, and reading it there decides whether the cup
 * animates or both images are hidden. txtCurrentScore is bound to Score, so setting Score
 * refreshes the text. The header's back and menu controls and the daily-progress display are
 * switched off.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    public class GameResult : Templates.NoTabs
    {
        public Stack stWellDone;
        public TextView txtCurrentScore;
        public ImageView imgAward, imgCup;
        public PrimaryButton btnShowAnswers, btnStartAgain, btnQuit, btnShare;
        public Canvas PushSiblings, PushSiblingsFurther;
        /// <summary>
        /// Score holds text such as "75%". TotalScore holds the same value prefixed with "Total ".
        /// </summary>
        public readonly Bindable<string> Score = new();
        public readonly Bindable<string> TotalScore = new();
        
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var middle = new Middle();

            stWellDone = new Stack { Id = nameof(stWellDone) };
            var centerScore = new Center();
            // Binding Score here means the value assigned later in OnInitializing appears without
            // setting Text directly.
            txtCurrentScore = new TextView { Id = nameof(txtCurrentScore) }.Bind(x => x.Text, Score);
            imgAward = new ImageView
            {
                Id = nameof(imgAward),
                Path = "images/award-symbol.png"
            };
            imgCup = new ImageView
            {
                Id = nameof(imgCup),
                Path = "images/cup.png"
            };

            var centerButton = new Center();

            btnShowAnswers = new PrimaryButton
            {
                Id = nameof(btnShowAnswers),
                Text = "Show Answers"
            }.On(x => x.Tapped, () =>
            {
                // An exception raised while starting navigation to the answers page is shown in an
                // alert and does not escape the tap handler.
                try
                {
                    return Nav.Forward<MultichoiceGameAnswers>();
                }
                catch (Exception ex)
                {
                    return Alert.Show(ex.Message);
                }
            });

            var bottomRow = new Row();
            // The two empty canvases sit before and after the Start again and Quit buttons in
            // bottomRow.
            PushSiblings = new Canvas { Id = nameof(PushSiblings) };

            btnStartAgain = new PrimaryButton
            {
                Id = nameof(btnStartAgain),
                Text = "Start again"
            }.On(x => x.Tapped, OnStartAgainTapped);

            btnQuit = new PrimaryButton
            {
                Id = nameof(btnQuit),
                Text = "Quit"
            }.On(x => x.Tapped, QuitTapped);

            PushSiblingsFurther = new Canvas { Id = nameof(PushSiblingsFurther) };

            // The logo is the icon of the game in the current session: 100 high, full width, 25
            // below the row above.
            var logo = new ImageView
            {
                Path = GameSession.Current.Game.IconUrl,
                Alignment = Alignment.Centered,
            }.Set(x => x.Style.Height = 100)
            .Set(x => x.Style.Width = 100.Percent())
            .Set(x => x.Style.Margin.Top = 25);

            var bottomButton = new Center();
            btnShare = new PrimaryButton
            {
                Id = nameof(btnShare),
                Text = "Challenge your friends"
            }.On(x => x.Tapped, ShareTapped);

            await centerScore.AddRange(txtCurrentScore, imgAward, imgCup);
            await stWellDone.Add(centerScore);
            await centerButton.Add(btnShowAnswers);
            await bottomRow.AddRange(PushSiblings, btnStartAgain, btnQuit, PushSiblingsFurther);
            await bottomButton.Add(btnShare);

            await middle.AddRange(stWellDone, centerButton, bottomRow, logo, bottomButton);

            await Body.Add(middle);
        }

        static GameSession Session => GameSession.Current;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The integer from CalculateScore gets a "%" suffix, so 75 becomes "75%". It is set
            // here so that Disaster, checked in OnInitialized, sees it.
            Score.Value = Session.CalculateScore() + "%";

            TotalScore.Set("Total " + Score.Value);
        }

        /// <summary>
        /// Start again relaunches the same game through its DoLaunch.
        /// </summary>
        public virtual Task OnStartAgainTapped() => Session.Game.DoLaunch();

        /// <summary>
        /// True only for the exact text "0%", meaning a score of zero.
        /// </summary>
        bool Disaster => Score.Value == "0%";

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            BodyScroller.BackgroundColor = SolverioColors.BrandGreen;

            // A zero score hides the cup and the award. Any other score waits until the page is
            // shown and then bounces the cup.
            if (Disaster)
            {
                await imgCup.IgnoredAsync(restorePreviousAnimationValues: true);
                await imgAward.IgnoredAsync(restorePreviousAnimationValues: true);
            }
            else
            {
                await WhenShown(AnimateCup);
            }
        }

        /// <summary>
        /// Places the cup at Y 80, then animates it to Y 100 over 600 ms with a bounce-out easing.
        /// </summary>
        private Task AnimateCup() => imgCup.Y(80)
                   .Animate(duration: 600.Milliseconds(),
                           easing: AnimationEasing.BounceOut,
                           setValue: x => x.Y(100));

        /// <summary>
        /// The share text and heading both include the current game's title.
        /// </summary>
        public virtual Task ShareTapped() => UIExtensions.Share($"Can you beat me at SolveRio's {Session.Game.Title} game? 😊",
              $"Play SolveRio {Session.Game.Title}?!",
              "https://www.wordgame.example");

        /// <summary>
        /// The body is empty and does not call the base, so this page adds neither a back nor a
        /// menu control.
        /// </summary>
        protected override async Task AddBackOrMenu()
        {
        }

        protected override bool ShowDailyProgress() => false;

        /// <summary>
        /// Quit navigates back to GamesHome.
        /// </summary>
        Task QuitTapped() => Nav.GoBack<GamesHome>();
    }
}
