/*
 * A full-screen radio page that plays a chain of spoken fragments supplied by a shared Player.
 * After navigation it starts the player and requests the first fragment. Each Play event downloads
 * that fragment's voice audio and plays it. When the audio finishes, the next fragment is
 * requested, so playback continues until it is stopped. The three buttons stop the current audio
 * before skipping, or toggle pause and resume.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Mvvm;
using SolveRio.Radio;
using Domain;

namespace UI.Pages
{
	[global::Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Misc/Radio.zbl")]
	partial class Radio : ScrollableNavBarPage
	{
		public Button Previous = new Button();
		public Button PlayPause = new Button();
		public Button Next = new Button();
		/// <summary>
		/// Starts true so that it matches the initial ⏸ label on PlayPause.
		/// </summary>
		bool IsPlaying = true;
		SpokenFragment PlayingFragment;
		/// <summary>
		/// Static, so the same Player and its state outlive this page; later page instances reuse
		/// it instead of building a new one.
		/// </summary>
		static Player Player;
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Bind("BackgroundColor", () => SolveRioColors.Black);
			NavBar.Title = "AI Radio";
			var __regular1 = new Regular { Text = "♫", TextAlignment = Alignment.Middle }.Bind("TextColor", () => SolveRioColors.Dark4).Set(x => x.Style.Font.Size = 200);
			var __spacer1 = new Spacer { Xxl = true };
			var __regular2 = new Regular { Text = "You are listening to the SolveRio AI Radio", TextAlignment = Alignment.Middle }.Bind("TextColor", () => SolveRioColors.White);
			var __row1 = new Row().Set(x => ViewPropertySetterExtensions.Top(x.Style.Margin, 90));
			var __canvas1 = new Canvas();
			Previous.Id = "Previous";
			Previous.Text = "⏮";
			Previous.On(x => x.Tapped, TapPrevious).Set(x => x.Style.Height = 80).Set(x => x.Style.Width = 80).Set(x => x.Style.Font.Size = 30).Set(x => x.Style.Margin.Top = 10).Set(x => x.Style.BorderRadius = 40);
			var __hgap1 = new HGap { Sm = true };
			PlayPause.Id = "PlayPause";
			PlayPause.Text = "⏸";
			PlayPause.On(x => x.Tapped, TapPlayPause).Set(x => x.Style.Height = 100).Set(x => x.Style.Width = 100).Set(x => x.Style.Font.Size = 30).Set(x => x.Style.BorderRadius = 50);
			var __hgap2 = new HGap { Sm = true };
			Next.Id = "Next";
			Next.Text = "⏭";
			Next.On(x => x.Tapped, TapNext).Set(x => x.Style.Height = 80).Set(x => x.Style.Width = 80).Set(x => x.Style.Font.Size = 30).Set(x => x.Style.Margin.Top = 10).Set(x => x.Style.BorderRadius = 40);
			var __canvas2 = new Canvas();
			await __spacer1.Add(__regular2);
			await __row1.AddRange(__canvas1, Previous, __hgap1, PlayPause, __hgap2, Next, __canvas2);
			await Body.AddRange(__regular1, __spacer1, __row1);
		}
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			new[] { Previous, PlayPause, Next }.Do(x => x.BackgroundColor = SolveRioColors.Dark5);
			// Only the first page to initialize creates the Player. Each page instance then adds
			// its own handlers, which Dispose removes again so that a closed page stops receiving
			// fragments.
			if (Player == null) Player = new Player(Domain.Chat.OpenAI.AppOpenAIApi.Get<Gpt4Api>(), new[] { "education", "pop culture", "sports" });
			Player.Play += Player_Play;
			Player.BufferAudio += Player_BufferAudio;
		}
		/// <summary>
		/// Starts fetching the URL and returns at once; the task is not awaited.
		/// </summary>
		void Player_BufferAudio(Uri url) { Device.Network.FromCacheOrDownload(url).GetAwaiter(); }
		protected override async Task OnNavigationCompleted()
		{
			await base.OnNavigationCompleted();
			// Start is awaited before PlayNext so that the player is ready before the first
			// fragment is requested.
			await Player.Start();
			Player.PlayNext();
		}
		public override void Dispose()
		{
			Player.Play -= Player_Play;
			Player.BufferAudio -= Player_BufferAudio;
			base.Dispose();
		}
		async void Player_Play(SpokenFragment fragment)
		{
			PlayingFragment = fragment;
			// The downloaded bytes are decoded as UTF-8 text before being passed to Play. The
			// completion callback, OnFragmentCompleted, asks the player for the next fragment,
			// which raises Play again and continues the loop.
			AudioContext.Play((await Device.Network.FromCacheOrDownload(fragment.VoiceUrl().AsUri())).ToString(System.Text.Encoding.UTF8), null, false, 0, OnFragmentCompleted).RunInParallel();
		}
		void OnFragmentCompleted() => Player.PlayNext();
		void TapPlayPause()
		{
			if (IsPlaying)
			{
				IsPlaying = false;
				Domain.AudioContext.Stop();
			}
			else
			{
				IsPlaying = true;
				// Resuming replays the stored fragment through Player_Play. If no fragment has
				// arrived yet, only the flag and label change.
				if (PlayingFragment != null) Player_Play(PlayingFragment);
			}
			PlayPause.Text = IsPlaying ? "⏸" : "⏵";
		}
		static void TapPrevious()
		{
			// Audio is stopped first so that the current fragment does not keep playing while the
			// player moves back.
			Domain.AudioContext.Stop();
			Player.Back();
		}
		static void TapNext()
		{
			Domain.AudioContext.Stop();
			Player.Forward();
		}
	}
}
