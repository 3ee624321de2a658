/*
 * Shows a modal guide popup that plays a fixed audio track once navigation has finished. It stays
 * silent if the speaker is hidden (the session translates the UI) or the guide is muted. Launch
 * copies both flags into the new instance. The speaker button flips the mute flag and checks
 * again, and closing stops the audio before hiding.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class HandBookPopUp : ModalScreen
    {
        public readonly Bindable<bool> IsMuted = new();
        public readonly Bindable<bool> HideSpeaker = new();

        public static Task Launch() => ShowPopUp<HandBookPopUp>(x =>
        {
            x.HideSpeaker.Set(UserSession.Current.TranslateUI);
            x.IsMuted.Set(The<Components.Guide>().IsMuted);
        }, PageTransition.Fade);

        protected override async Task NavigationCompletedAsync()
        {
            await base.NavigationCompletedAsync();
            await PlayOrStop();
        }

        async Task PlayOrStop()
        {
            // This runs again after every mute toggle, so muting stops the current track and
            // unmuting downloads and plays it from the start.
            if (IsMuted || HideSpeaker) HandBookPopUp.Stop();
            else await Play();
        }

        async Task Play()
        {
            var file = await AudioContext.DownloadUrl(UrlDiscovery.GetGuidesAudioUrl("en-how-to-start"));
            if (!await file.ExistsAsync()) return;

            await AudioContext.Play(file);
        }

        static void Stop() => AudioContext.Stop();

        public Task TapSpeaker()
        {
            IsMuted.Set(!IsMuted);
            return PlayOrStop();
        }

        public Task TapClose()
        {
            Stop();
            return HidePopUp();
        }
    }
}
