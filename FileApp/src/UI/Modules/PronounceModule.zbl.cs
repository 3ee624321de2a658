/*
 * Lets the user say a word aloud and checks the speech recognizer's text against that word. A tap
 * first requests microphone permission, then either calls StopListenning if already listening or
 * starts recognition. While IsListening is true, the button pulses in a loop. Each recognized text
 * is shown; if it contains the word, the full word is shown and the button gets the correct style,
 * otherwise the incorrect style. The recognizer's Stopped event clears IsListening, which ends the
 * pulse loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zebble;
using System.Threading.Tasks;
using Domain;
using UI.Pages;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    public class PronounceModule : Stack
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            TextView __textView1 = new TextView() { Text = "Pronounce", CssClass = "section-header" };

            Center __center1 = new Center();
            RecongniseButton = new ImageView() { Id = "RecongniseButton", AutoFlash = true }.On<ImageView, Zebble.TouchEventArgs>(x => x.Tapped, RecongniseButtonTapped);
            RecognitionText = new TextView() { Id = "RecognitionText", Text = "..." };

            await __center1.Add(RecongniseButton);
            await this.AddRange(__textView1, __center1, RecognitionText);
        }

        public ImageView RecongniseButton;

        public TextView RecognitionText;

        /// <summary>
        /// Must be set before the first tap, because each recognition result is compared against
        /// its Text.
        /// </summary>
        public Word Word;

        bool IsListening;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
        }

        async Task GlowMicrophone()
        {
            // Clears any previous correct or incorrect style first. IsListening is only checked
            // between full down-and-up pulses.
            RecongniseButton.CssClass("");
            while (IsListening)
            {
                await RecongniseButton.Animate(x => x.Scale(0.9f));
                await RecongniseButton.Animate(x => x.Scale(1f));
            }
        }

        async Task ListenningResult(string text)
        {
            RecognitionText.Text = text;

            // Matching is case-insensitive substring containment, so "The Apple" matches the word
            // "apple".
            if (text.ToLower().Contains(Word.Text.ToLower()))
            {
                RecognitionText.Text = Word.ToString();
                await RecongniseButton.Animate(x => x.CssClass("correct"));
                await StopListenning();
            }
            else
            {
                await RecongniseButton.Animate(x => x.CssClass("incorrect"));
            }
        }

        void Stopped() => IsListening = false;

        public async Task StopListenning()
        {
        }

        async Task StartListenning(bool restarting = false)
        {
            RecognitionText.Text = "...";
            // Start's result says whether recognition began. Every result is passed to
            // ListenningResult regardless of isFinal.
            IsListening = await Device.Speech.Recognizer.Start(async (text, isFinal) =>
            {
                await ListenningResult(text);
            });

            Device.Speech.Recognizer.Stopped += Stopped;
            // The pulse loop runs in parallel because it only ends when IsListening is cleared. In
            // every other case a toast is shown instead.
            if (IsListening && !restarting) GlowMicrophone().RunInParallel();
            else Alert.Toast("Unable to start speech recognizer").RunInParallel();
        }

        public async Task RecongniseButtonTapped()
        {
            // Permission is requested on every tap, before the listening state is checked.
            await Device.Permissions.Request(Device.Permission.Microphone);

            if (IsListening)
            {
                await StopListenning();
                return;
            }

            await StartListenning();
        }
    }
}
