/*
 * Defines the chat bubbles and the rows that hold them. Each message is left-aligned, padded text
 * that, when tapped, opens the first web link in its text in an embedded browser. The user and
 * reply subclasses set the word, source text, alignment and colour. Rows wrap a message with
 * padding and set side margins and background. A reply row also holds a hidden play icon, which
 * Anticipate fills in once streamed text has stopped changing for 500 ms.
 */
using SolveRio;
using System.Text.RegularExpressions;
using Domain;
using VM.Pages;
using Zebble.Device;

namespace UI.Modules
{
    class ChatMessage : SmartText
    {
        static readonly Regex UrlParser = new Regex(@"\b(?:https?://|www\.)\S+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        public ChatMessage() => this.Padding(2).Font(15).TextAlignment(Alignment.Left)
            .On(x => x.Tapped, OnTapped);

        async Task OnTapped()
        {
            // Only the first link is used. OrEmpty keeps null text out of Match, and a failed
            // match gives an empty value, which returns early.
            var link = UrlParser.Match(SpannableText.OrEmpty())?.Value;
            if (link.IsEmpty()) return;
            await EmbeddedBrowserPopUp.Launch("By Lexi...", link);
        }
    }

    class UserChatMessage : ChatMessage
    {
        public UserChatMessage(string text, Word word)
        {
            Word = word;
            SourceText = text;
            base.TextAlignment = Alignment.Right;
            this.TextColor(SolveRioColors.Text);
        }
    }

    class LexiChatMessage : ChatMessage
    {
        public LexiChatMessage(string text, Word word)
        {
            Word = word;
            SourceText = text;
            base.TextAlignment = Alignment.Left;
            this.TextColor(SolveRioColors.White);
        }
    }

    class ChatRow : Row
    {
        public ChatRow(View message)
        {
            this.Padding(8).Margin(bottom: 10);
            Add(message);
        }
    }

    class LexiChatRow : ChatRow
    {
        Guid Version;
        string Anticipating;

        public LexiPlayPauseIcon PlayIcon = new LexiPlayPauseIcon().Hide();

        public LexiChatRow(View message) : base(message)
        {
            // The right margin is 10 larger than the left so the bubble sits off-centre.
            this.Margin(left: 55, right: 55 + 10).BackgroundColor(SolveRioColors.Eggplant);
            Add(PlayIcon);
        }

        public async void Anticipate(string voice, string final)
        {
            // A voice that is already set is kept, and later calls can't replace it.
            PlayIcon.Voice = PlayIcon.Voice.Or(voice);

            if (final.IsEmpty())
            {
                // An empty final text hides the icon only if no text has been anticipated yet.
                if (Anticipating.IsEmpty()) PlayIcon.Hide();
                return;
            }

            if (Anticipating == final) return;
            Anticipating = final.Remove("\ud83d\ude42");
            // Debounce: each call stamps a new Guid and, after the delay, proceeds only if its
            // stamp is still current; calls at 0 and 300 ms leave only the second to set the icon,
            // at 800 ms.
            var version = Version = Guid.NewGuid();
            await Task.Delay(500); // Incase typing stops.
            if (Version != version || IsDisposing) return;
            // A second playback is allowed only when no reply row among the parent's siblings is
            // already playing.
            var allowSecondPlaying = Parent.AllSiblings.SelectMany(x => x.Descendents<LexiChatRow>()).None(x => x.PlayIcon.Playing);

            PlayIcon.Set(final, allowSecondPlaying);
        }
    }

    class UserChatRow : ChatRow
    {
        public UserChatRow(View message) : base(message)
            => this.Margin(left: 65, right: 65 + 10).BackgroundColor(SolveRioColors.Frame);
    }
}
