/*
 * Plays a conversation's video with a card deck placed directly below it and a circular exit
 * button floating at the top right. Once the page is initialized, the player's height follows its
 * width and the deck's Y position follows the player's bottom edge. Autoplay is switched on only
 * after those bindings are in place. Tapping the video restarts it from the beginning, and
 * finishing it invokes whatever callback has been assigned to OnVideoFinished.
 */
using System;
using System.Threading.Tasks;
using Zebble.IO;
using Zebble;
using Zebble.Device;
using static Zebble.Animation;
using static Zebble.ViewExtensions;
using System.Collections.Generic;
using Olive;
using static Olive.OliveExtensions;
using System.Net.Http;
using static Zebble.UIWorkBatch;
using static System.Math;
using System.Net.Http.Headers;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages
{
    using VM.Pages;
    using Domain;
	using static Domain.Scenarios;


    [Css.SourceCode("Views/Practice/A1/ConversationChallenge.zbl")]
    [EscapeGCop("Auto-generated")]
    [CacheView]
    internal class ConversationChallenge : ScrollablePage, Zebble.ITemplate<VM.Pages.ConversationChallenge>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Player.Id = "Player";
            Player.AutoFlash = false;

            var player1 = Player
                .On(x => x.Tapped, Play)
                .On(x => x.FinishedPlaying, PlayingFinished)
                .Bind(a => a.Path, () => Model.Conversation, x => x.VideoUrl());

            var __floating1 = new Floating { TopRight = true };

            var __fittedSpacer1 = new FittedSpacer();

            var __secondaryIconButton1 = new SecondaryIconButton { Circle = true }
                .On(x => x.Tapped, ExitTapped);

            var __xIcon1 = new XIcon { };

            Deck.Id = "Deck";

            await __secondaryIconButton1.Add(__xIcon1);

            await __fittedSpacer1.Add(__secondaryIconButton1);

            await __floating1.Add(__fittedSpacer1);

            await Body.AddRange(player1, __floating1, Deck);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // Keeps a 1236:1920 aspect ratio; for example, a width of 360 gives a height of
            // 231.75.
            Player.Height.BindTo(Player.Width, x => x * 1236 / 1920.0F);
            // The deck starts where the player ends and moves whenever the player's Y position or
            // height changes.
            Deck.Y.BindTo(Player.Y, Player.Height, (x, y) => x + y);
            Player.AutoPlay = true;
        }

        /// <summary>
        /// Navigation start is passed to the deck only; the base implementation is not called here.
        /// </summary>
        protected override Task OnNavigationStarted() => Deck.OnNavigationStarted();

        async Task ExitTapped()
        {
            // If the user declines, nothing is stopped. Otherwise video, audio and speech
            // recognition all stop before the model handles the exit.
            if (!await Dialogs.Current.Confirm("Sure?", "Do you want to quit?")) return;
            Player.Stop();
            AudioContext.Stop();
            await Speech.Recognizer.Stop();
            await Model.BannerExitTapped();
        }
        public VM.Pages.ConversationChallenge Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ConversationChallenge>();
        public VideoPlayer Player = new VideoPlayer();
        public UI.Modules.ConversationCardsDeck Deck = new UI.Modules.ConversationCardsDeck();
        /// <summary>
        /// Stays null until something assigns it; PlayingFinished guards the call with a null
        /// check.
        /// </summary>
        public Action OnVideoFinished;
        public void Play()
        {
            Player.SeekBeginning();
            Player.Start();
        }

        public void PlayingFinished()
        {
            OnVideoFinished?.Invoke();
        }
    }
}
