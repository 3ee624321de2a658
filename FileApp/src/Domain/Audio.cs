/*
 * Turns a word, a bundled or downloaded sound, a local file or a text into something playable: a
 * file to play and, optionally, text to speak instead. Initialize starts any download and must run
 * before GetFile, which awaits it. Playback falls back to speaking Text when GetFile yields no
 * file, and IsLong marks sources that come from a file or URL.
 */
using SkiaSharp;
using Zebble;
using static Zebble.Device.Speech;

namespace Domain
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using Olive;

    internal abstract class Audible
    {
        /// <summary>
        /// Set true by FileAudible and by a TextAudible whose text is a URL; every other audible
        /// leaves it false.
        /// </summary>
        public bool IsLong = false;
        /// <summary>
        /// Assigned in Initialize; GetFile awaits it, so it stays null for sources that download
        /// nothing.
        /// </summary>
        protected Task<FileInfo> DownloadingTask;
        internal abstract void Initialize();
        internal abstract Task<FileInfo> GetFile();
        internal string Text = string.Empty;
    }

    internal class WordAudible : Audible
    {
        readonly Word Word;

        internal WordAudible(Word word) => Word = word;

        internal override void Initialize()
        {
            Text = Word.Text;
            // Starts the download at once, using the current accent and gender, so the file may be
            // ready before playback asks for it.
            DownloadingTask = AudioContext.DownloadUrl(Word.GetPronunciationUrl(UserSession.Current.GetAccent(), UserSession.GetGender()));
        }

        internal override async Task<FileInfo> GetFile() => await DownloadingTask.ConfigureAwait(false);
    }

    internal class SoundAudible : Audible
    {
        readonly AudioContext.DingSound Sound;
        internal SoundAudible(AudioContext.DingSound sound) => Sound = sound;

        internal override void Initialize()
        {
            // Only the Completed sound is downloaded, from a random pick out of CompletedDings.
            if (Sound != AudioContext.DingSound.Completed) return;

            var url = AudioContext.CompletedDings.PickRandom();
            DownloadingTask = AudioContext.DownloadUrl(url);
        }

        internal override async Task<FileInfo> GetFile()
        {
            if (Sound is AudioContext.DingSound.Completed)
                return await DownloadingTask.ConfigureAwait(false);
            else return Device.IO.File($"Sounds/{Sound}.mp3");
        }
    }

    internal class FileAudible : Audible
{
    readonly FileInfo File;

    internal FileAudible(FileInfo file) => File = file;

    internal override void Initialize() => IsLong = true;

    internal override Task<FileInfo> GetFile() => Task.FromResult(File);
}

    internal class TextAudible : Audible
    {
        internal string Url = string.Empty;

        internal TextAudible(string text) => Text = text;

        internal override void Initialize()
        {
            // Plain text starts no download, so GetFile returns null and the player speaks Text
            // instead.
            if (!Text.IsUrl()) return;
            Url = Text;
            // Text is cleared so that, if the download fails, the URL itself is not spoken.
            Text = string.Empty;
            DownloadingTask = AudioContext.DownloadUrl(Url);
            IsLong = true;
        }

        internal override async Task<FileInfo> GetFile()
        {
            if (DownloadingTask is null) return null;
            return await DownloadingTask.ConfigureAwait(false);
        }
    }
}
