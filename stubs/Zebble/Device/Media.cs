// Stand-in for Zebble's Device.Speech, Audio, Media, Permission(s), LocalNotification and PushNotification:
// plain stand-ins that record what was asked and play, pick or show nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Olive;

namespace Zebble.Device
{
    public abstract class Speech
    {
        public class Language
        {
            public Language(string code) => Code = code;
            public string Code { get; }
        }

        public class Settings
        {
            public float Speed { get; set; } = 1;
            public float Volume { get; set; } = 1;
            public Language Language { get; set; }
        }

        /// <summary>
        /// Speaks nothing, unlike a real device: only the text is recorded, and settings are
        /// ignored.
        /// </summary>
        public static Task Speak(string text, Settings settings = null, OnError onError = OnError.Toast) => Requests.Record("Speak " + text);

        public static void Stop() => Requests.Record("Speech.Stop");

        public static class Recognizer
        {
            public static event Action Stopped;
            public static bool IsListening { get; private set; }

            public static Task<bool> Start(Action<string> listener, string accent = null, OnError onError = OnError.Toast) =>
                Start((text, isFinal) => listener(text), accent, onError);

            public static Task<bool> Start(Func<string, bool, Task> listener, string accent = null, OnError onError = OnError.Toast) =>
                Start((text, isFinal) => { listener(text, isFinal); }, accent, onError);

            /// <summary>
            /// Never hears speech, so the listener is never called, unlike a real recognizer; it
            /// only records the accent and sets IsListening.
            /// </summary>
            public static async Task<bool> Start(Action<string, bool> listener, string accent = null, OnError onError = OnError.Toast)
            {
                await Requests.Record("Recognizer.Start " + accent);
                IsListening = true;
                return true;
            }

            public static async Task Stop(OnError onError = OnError.Toast)
            {
                await Requests.Record("Recognizer.Stop");
                if (!IsListening) return;
                IsListening = false;
                Stopped?.Invoke();
            }
        }
    }

    /// <summary>Plays nothing: records the file and raises Completed at once.</summary>
    public class AudioPlayer
    {
        public readonly AsyncEvent Completed = new();
        public string Playing { get; private set; }

        public async Task Play(string file, OnError onError = OnError.Toast)
        {
            Playing = file;
            await Requests.Record("Play " + file);
            Playing = null;
            await Completed.Raise();
        }

        public Task Stop(OnError onError = OnError.Toast)
        {
            Playing = null;
            return Requests.Record("Audio.Stop");
        }
    }

    public abstract class Audio
    {
        public static AudioPlayer DefaultPlayer { get; } = new();
    }

    public abstract class Media
    {
        /// <summary>The photo the "user" picks next (a test may set it); none by default.</summary>
        public static FileInfo NextPickedPhoto { get; set; }

        public static void RegisterLaunchers() { }

        /// <summary>
        /// Shows no picker: returns NextPickedPhoto and clears it, so a later call gives null until
        /// a test sets it again.
        /// </summary>
        public static Task<FileInfo> PickPhoto(OnError onError = OnError.Toast)
        {
            Requests.Record("PickPhoto");
            var result = NextPickedPhoto;
            NextPickedPhoto = null;
            return Task.FromResult(result);
        }
    }

    public abstract class Permissions
    {
        /// <summary>
        /// Asks no one: each permission is recorded and granted, where a real device may deny it.
        /// </summary>
        public static Task<PermissionResult> Request(Permission permission) =>
            Requests.Record("Permission " + permission).ContinueWith(x => PermissionResult.Granted);
    }

    public abstract class LocalNotification
    {
        public class Notification
        {
            public string Id { get; set; }
            public string Title { get; set; }
            public string Body { get; set; }
            public DateTime? NotifyTime { get; set; }
        }

        static readonly List<Notification> scheduled = new();
        static Action<Notification> OnTap;

        public static Notification[] Scheduled { get { lock (scheduled) return scheduled.ToArray(); } }
        public static int BadgeCount { get; private set; }

        /// <summary>
        /// Only onTap is kept; the other arguments are ignored.
        /// </summary>
        public static void Initialize(string title, string description, int smallIconResource, int largeIconResource,
            Color color, bool showInForeground, Android.App.NotificationImportance importance, Action<Notification> onTap) =>
            OnTap = onTap;

        public static void RemoveBadgeCount() => BadgeCount = 0;
        public static void UpdateBadgeCount(int count) => BadgeCount = count;

        /// <summary>
        /// Shows nothing on screen: the notification is only added to Scheduled and recorded.
        /// </summary>
        public static async Task<bool> Show(string title, string body, string id = null)
        {
            lock (scheduled) scheduled.Add(new Notification { Id = id, Title = title, Body = body });
            await Requests.Record("Notification " + title + " " + body);
            return true;
        }

        public static Task<bool> Show(string title, string body, bool playSound, Dictionary<string, string> parameters) => Show(title, body);

        public static Task Schedule(string title, string body, DateTime notifyTime, string id, bool playSound = false,
            Dictionary<string, string> parameters = null, int priority = 0)
        {
            lock (scheduled) scheduled.Add(new Notification { Id = id, Title = title, Body = body, NotifyTime = notifyTime });
            return Task.CompletedTask;
        }

        public static Task Cancel(string id)
        {
            lock (scheduled) scheduled.RemoveAll(x => x.Id == id);
            return Task.CompletedTask;
        }

        /// <summary>Called by the host when the user taps a notification.</summary>
        public static void Tap(Notification notification) => OnTap?.Invoke(notification);
    }

    public abstract class PushNotification
    {
        public static readonly AsyncEvent<string> Registered = new();
        public static readonly AsyncEvent UnRegistered = new();

        public static Task Register(OnError onError = OnError.Toast) => Requests.Record("PushNotification.Register");
    }
}

namespace Zebble
{
    /// <summary>Asking for a device permission (the stand-in device grants each one asked for).</summary>
    public static class EnumExtensions
    {
        public static async Task<bool> IsRequestGranted(this Device.Permission permission) =>
            await Device.Permissions.Request(permission) == Device.PermissionResult.Granted;

        /// <summary>
        /// Reports every permission as granted without checking or recording it.
        /// </summary>
        public static Task<bool> IsGranted(this Device.Permission permission) => Task.FromResult(true);
    }
}
