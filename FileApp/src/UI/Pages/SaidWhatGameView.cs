/*
 * Video-based game variant with no per-question timer. A canvas above the questions holds a video
 * player and a shared play-icon overlay. Every question after the first swaps in a fresh player
 * before the video path is set from the answer's first video, and then the base animation runs.
 * Tapping the player or the icon restarts the video from the beginning and hides the icon. The
 * icon shows again when playback finishes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI.Modules;
using UI.Views;
using Zebble;

namespace UI.Pages
{
    public class SaidWhatGameView : GameView
    {
        public override int TimePerQuestion => 0;

        protected override GameQuestionView CreateQuestionView() => new SaidWhatUIQuestionView();

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await timeProgress.IgnoredAsync();
            // The canvas height is 60% of the root width, so a 600-wide root gives a 360-high
            // canvas.
            await QuestionsWrapper.AddBefore(PlayerContainer.Height(0.6f * Root.ActualWidth));
            await AddPlayer();
            PlayButton.Tapped.Handle(Play);
        }

        async Task AddPlayer()
        {
            await PlayerContainer.Add(Player);
            // The icon is added only when the canvas holds no ImageView yet. Because PlayButton is
            // static, it is still there after a player swap, so later calls only hide it.
            if (!PlayerContainer.AllChildren.AnyOfType<ImageView>()) await PlayerContainer.Add(PlayButton);
            else await PlayButton.IgnoredAsync();
        }

        public override float GetMaxQuestionHeight() => base.GetMaxQuestionHeight() - 120;

        bool IsFirstQuestion = true;
        Canvas PlayerContainer = new Canvas();

        /// <summary>
        /// Static fields are initialized before instance fields, so PlayButton already exists when
        /// this initializer calls CreatePlayer.
        /// </summary>
        VideoPlayer Player = CreatePlayer();

        /// <summary>
        /// This field is static, so one icon is shared by every instance. CreatePlayer replaces it
        /// when it has been disposed or is being disposed.
        /// </summary>
        static ImageView PlayButton = CreatePlayButton();

        protected override async Task AnimateQuestionIn()
        {
            try
            {
                // The first question uses the player created with the page. Each later question
                // removes the old player and adds a new one first.
                if (!IsFirstQuestion) await ReInitializeVideo();
                IsFirstQuestion = false;

                var videos = await CurrentQuestion.Answer.Videos();
                // If the answer has no videos, videoPath is null.
                var videoPath = videos.FirstOrDefault()?.VideoPath;

                Player.Set(x => x.Path = videoPath);
                await base.AnimateQuestionIn();
            }
            catch (Exception ex)
            {
                Analytics.LogAudioVideoEvents("SET_VIDEO_SAIDWHAT_FAILED - EXCEPTION: " + ex.Message);
                // The failure is logged and then rethrown, so it still reaches the caller.
                throw ex;
            }
        }

        private async Task ReInitializeVideo()
        {
            var oldPlayer = Player;
            Player = CreatePlayer();
            // OrCompleted covers a null old player by turning the null result of the
            // null-conditional call into a completed task.
            await (oldPlayer?.RemoveSelf()).OrCompleted();
            await AddPlayer();
        }

        static VideoPlayer CreatePlayer()
        {
            var player = new VideoPlayer { ShowControls = true, AutoPlay = true };
            
            if (PlayButton.IsDisposed || PlayButton.IsDisposing)
                PlayButton = CreatePlayButton();

            player.Height((100).Percent());
            // Tapping the player always restarts from the beginning and hides the shared icon.
            player.Tapped.Handle(v =>
            {
                player.SeekBeginning();
                player.Start();
                return PlayButton.IgnoredAsync();
            });

            player.FinishedPlaying.Handle(() => PlayButton.IgnoredAsync(false));
            return player;
        }

        static ImageView CreatePlayButton() => new ImageView
        {
            Path = "Images/play.png",
            Ignored = true,
            Id = "PlayerPlayIcon",
            Alignment = Alignment.Center
        };

        async Task Play()
        {
            if (Player != null)
            {
                await PlayButton.IgnoredAsync();
                Player.SeekBeginning();
                Player.Start();
            }
        }

        protected override bool SupportsPronounciation => false;
    }
}
