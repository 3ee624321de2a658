/*
 * Provides a tap-to-toggle speech input control that shows a microphone icon when idle and an
 * animation while listening. A tap starts listening if the icon is visible and stops it otherwise.
 * Starting asks for speech recognition and then microphone permission; only when both are granted
 * does it start the recognizer, forwarding recognized text through Heard and listening for the
 * recognizer's own Stopped event. Stopping, by tap, by StopRecording or by that event,
 * unsubscribes, raises RecordingStopped, restores the icon and clears IsRecording.
 */
using Zebble.Device;

namespace UI.Modules
{
    public class AudioRecorder : Canvas
    {
        const string Mic = "Images/Icons/mic.png", PauseRecording = "Chat/mic.json";
        public bool IsRecording;
        public readonly AsyncEvent<string> Heard = new();
        public readonly AsyncEvent RecordingStopped = new();

        readonly ImageView Microphone = new ImageView { Path = Mic }.Height(1.Auto()).Alignment(Alignment.Center);
        readonly Lottie Recording = new Lottie { Height = 1.Auto() };

        public AudioRecorder()
        {
            this.Size(32).Margin(5.00f, left: 0.00f);
            Recording.File = PauseRecording;

            Add(Microphone); Add(Recording);
            SetStyle();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Tapped.Handle(OnTapped);
        }

        async Task OnTapped()
        {
            // The icon's Ignored flag is the toggle state: ChangeStyle sets it when recording
            // starts and SetStyle clears it on stop.
            if (Microphone.Ignored) await StopRecording();
            else await StartRecording();
        }

        async Task StartRecording()
        {
            await ChangeStyle();
            var accent = Domain.UserSession.Current.GetAccent();

            var permissionGranted = await Permission.SpeechRecognition.IsRequestGranted();

            // The microphone is asked for only after speech recognition is granted, so refusing
            // either one shows the alert.
            if (permissionGranted)
                permissionGranted = await Permission.Microphone.IsRequestGranted();

            if (permissionGranted)
            {
                IsRecording = true;
                await Speech.Recognizer.Start(Listening, accent);
                // The subscription lets the same cleanup run when the recognizer stops by itself;
                // StopSolveRioInternals removes it so handlers don't pile up across sessions.
                Speech.Recognizer.Stopped += StopSolveRioInternals;
            }
            else
                await Dialogs.Current.Alert("Speech recognition access is denied.", "In your phone settings, please allow SolveRio access to your speech recognition.");
        }

        void Listening(string text) => Heard.Raise(text);

        internal async Task StopRecording()
        {
            await Speech.Recognizer.Stop();
            // Called directly after Stop so the cleanup runs even if no Stopped event arrives.
            StopSolveRioInternals();
        }

        void StopSolveRioInternals()
        {
            Speech.Recognizer.Stopped -= StopSolveRioInternals;
            RecordingStopped?.Raise();
            SetStyle();
            IsRecording = false;
        }

        void SetStyle()
        {
            Microphone.Ignored(false);
            Recording.Ignored(true);
        }

        async Task ChangeStyle()
        {
            await Microphone.IgnoredAsync(true);
            await Recording.IgnoredAsync(false);
        }
    }
}
