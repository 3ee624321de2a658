/*
 * Queues guide messages and shows one at a time through GuideTask, from which the text, key, audio
 * flag and dismiss callback are derived. Enqueue drops items with an empty key or a key already
 * pending. Unless an item is mandatory, it also drops keys the user has already seen, and every
 * item when the session dismisses all guides. An accepted key is added to the user's
 * pipe-separated shown list before it is queued. TapDismiss clears the current guide and pulls the
 * next one. RecycleCurrentGuide removes pending and current keys from the shown list and empties
 * the queue. The mute state persists in a flag file and gates TryToSpeak.
 */
namespace VM.Components;

using Domain;
using SolveRio;
using Olive;
using Zebble;
using Zebble.Mvvm;
using System.Collections.Concurrent;

public class Guide : ViewModel
{
    public Bindable<bool> HasAudio => GuideTask.Get(x => x?.HasAudio ?? false);
    public Bindable<bool> HasGuide => GuideTask.Get(x => x != null);
    public Bindable<string> Key => GuideTask.Get(x => x?.Key);
    /// <summary>
    /// The key is prefixed with the user's native language code when UI translation is on,
    /// otherwise with "en-"; for example, key "intro" with code "fr" gives "fr-intro".
    /// </summary>
    Bindable<string> AudioFileName => Key.Get(x => (User.TranslateUI ? User.NativeLanguageCode + "-" + x : "en-" + x));
    Bindable<string> AudioFileURL => AudioFileName.Get(SolveRio.UrlDiscovery.GetGuidesAudioUrl);
    public Bindable<string> Text => GuideTask.Get(x => x?.Text);
    Bindable<Action> OnDismiss => GuideTask.Get(x => x?.OnDismiss);

    readonly BoolFlagFile Flag = new("auto-play-guide-sounds");
    public readonly Bindable<bool> IsMuted = new();
    ConcurrentQueue<HelpTask> Pending = new();
    public readonly Bindable<HelpTask> GuideTask = new();
    /// <summary>
    /// Serialises TryToDequeue and RecycleCurrentGuide over the queue and the current guide.
    /// </summary>
    private object Lock = new object();
    public Guide()
    {
        IsMuted.Set(Flag.IsSet());
        IsMuted.Changed += OnIsMutedChanged;
    }

    public void Enqueue(Item item)
    {
        bool ShouldSkip(Item item)
        {
            if (item.Key.IsEmpty())
                return true;

            if (Pending.Any(v => v.Key == item.Key))
                return true;

            if (item.Mandatory)
                return false;

            if (ShownGuides.Contains(item.Key))
                return true;

            return Session.DismissAllGuides;
        }

        if (ShouldSkip(item))
            return;

        // The key is marked as shown when it is queued, not when it is displayed;
        // RecycleCurrentGuide undoes this for keys that are still pending or current.
        User.ShownGuidesString = ShownGuides.Concat(item.Key).Distinct().ToString("|");

        Pending.Enqueue(HelpTask.From(item));
        TryToDequeue();
    }

    public void RecycleCurrentGuide()
    {
        lock (Lock)
        {
            var claimedGuides = Pending.Concat(GuideTask.Value).ExceptNull().Select(x => x.Key).ToArray();
            // The comparison ignores case because HelpTask.From lowercases pending keys, while the
            // stored list keeps the case the keys were enqueued with.
            User.ShownGuidesString = ShownGuides.Except(claimedGuides, StringComparer.OrdinalIgnoreCase).Distinct().ToString("|");
            Pending.Clear();
        }

        GuideTask.Set(null);
    }

    void OnIsMutedChanged()
    {
        if (IsMuted) Flag.Set();
        else Flag.Delete();
    }

    protected override void LeaveStarted()
    {
        IsMuted.Changed -= OnIsMutedChanged;
        base.LeaveStarted();
    }

    void TryToDequeue()
    {
        lock (Lock)
        {
            // While a guide is showing, the queue is left untouched; the next guide is pulled
            // after TapDismiss clears the current one.
            if (HasGuide) return;
            if (Pending.TryDequeue(out var dequeued))
                GuideTask.Set(dequeued);
        }
    }

    static User User => UserSession.Current;

    string[] ShownGuides => (User.ShownGuidesString.OrEmpty()).Split('|');

    public void TapSpeaker()
    {
        IsMuted.Set(IsMuted == false);
        TryToSpeak(isForced: true).GetAwaiter();
    }

    /// <returns>True if the dismissal is allowed.</returns>
    public bool TapDismiss(bool hardwareBack = false)
    {
        AudioContext.Stop();
        if (HasGuide == false) return true;

        // When a guide points at a tappable view, a hardware back press is refused, so the user
        // has to dismiss it on screen; that on-screen dismissal also forwards the tap to the
        // target view.
        if (hardwareBack && GuideTask.Value.TappableView)
            return false;

        if (GuideTask.Value.TappableView)
            GuideTask.Value.TargetView.RaiseTapped();

        OnDismiss.Value?.Invoke();

        GuideTask.Set(null);

        TryToDequeue();

        return true;
    }

    public async Task TryToSpeak(bool isForced = false)
    {
        AudioContext.Stop();
        if (IsMuted) return;
        if (HasGuide == false) return;
        if (HasAudio == false) return;

        // An automatic call while pronunciation is off mutes the guide instead, which also writes
        // the mute flag file, so only a speaker tap (isForced) plays audio.
        if (!isForced && !Domain.UserSession.Current.AutoPronounce)
        {
            IsMuted.Set(true);
            return;
        }

        var file = await AudioContext.DownloadUrl(AudioFileURL);

        if (!file.Exists())
        {
            HasAudio.Set(false);
            return;
        }

        await AudioContext.Play(file);
    }

    public class Item
    {
        public string Key, Text;
        public Point Position;
        public Size Size;
        public Action OnDismiss;
        public bool Mandatory;
        public bool HasAudio;
        public View TargetView;
        public bool TappableView;
    }

    public class HelpTask
    {
        public string Key, Text;
        public Point Position;
        public Size Size;
        public Action OnDismiss;
        public View TargetView;
        public bool TappableView;
        public bool HasAudio;

        /// <summary>
        /// Copies every field except Mandatory, which only Enqueue's skip check uses, and
        /// lowercases the key.
        /// </summary>
        public static HelpTask From(Item item)
        {
            return new HelpTask
            {
                Key = item.Key.ToLower(),
                Text = item.Text,
                Position = item.Position,
                Size = item.Size,
                OnDismiss = item.OnDismiss,
                TargetView = item.TargetView,
                TappableView = item.TappableView,
                HasAudio = item.HasAudio
            };
        }
    }
}
