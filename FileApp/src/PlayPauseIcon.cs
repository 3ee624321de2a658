/*
 * An icon that toggles between play-circle and pause-circle and plays its Text through
 * AudioContext. Every instance listens to AudioContext.OnPlayingStart, so starting one text resets
 * the other icons. Subclasses supply VoiceUrl in different ways. DynamicPlayPauseIcon downloads
 * the URL before speaking, and the Lexi variant can chain playback to the next chat row.
 * QuotePlayPauseIcon builds a request URL whose accent is taken from the quote title.
 */
using System;
using System.Linq;
using System.Text;
using Domain;
using Zebble;
using System.Threading.Tasks;
using Olive;
using UI.Modules;
using SolveRio;

/// <summary>
/// A play/pause icon which plays a given words voice.
/// </summary>
abstract class PlayPauseIcon : Icon
{
    public bool Playing;
    protected string VoiceUrl;
    string text;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        // Starts in the play state and routes touches to OnTapped.
        this.Of("play-circle").On(x => x.Touched, OnTapped);

        AudioContext.OnPlayingStart.Handle(StopForOthers);
    }

    public override void Dispose()
    {
        // Unsubscribes so AudioContext no longer calls back into a disposed icon.
        AudioContext.OnPlayingStart.RemoveHandler(StopForOthers);
        base.Dispose();
    }

    void StopForOthers(string text)
    {
        // Another text started playing, so the icon reverts and Playing is reset; the next
        // tap plays this text again.
        if (text != Text) { Playing = false; this.Of("play-circle"); }
    }

    public string Text
    {
        get => text;
        // Strips ellipsis characters, so StopForOthers compares texts without them.
        set => text = value.Remove("…");
    }

    public virtual async Task OnTapped()
    {
        if (Playing) Stop();
        else await Play();
    }

    public Task Play(int delay = 0)
    {
        Playing = true;
        this.Of("pause-circle");
        // OnCompleted is passed as the completion callback, so a finished clip returns the icon to
        // play state.
        return Speak(OnCompleted, delay);
    }

    public void Stop()
    {
        Playing = false;
        this.Of("play-circle");
        // Stops AudioContext playback as a whole, not only this icon's clip.
        AudioContext.Stop();
    }

    protected virtual void OnCompleted() => Stop();

    protected virtual Task Speak(Action completion, int delay = 0) => AudioContext.Play(VoiceUrl, Text, false, delay, completion);
}

class LexiPlayPauseIcon : DynamicPlayPauseIcon
{
    public string Voice;

    /// <summary>
    /// Static, so it is shared by every Lexi icon. It records whether the user's last tap started
    /// playback (true) or stopped it.
    /// </summary>
    public static bool PlayingRequested;

    public LexiPlayPauseIcon() => ForceLight = true;

    public override async Task OnTapped()
    {
        await base.OnTapped();
        // Read after the tap, so Playing already holds the new state.
        PlayingRequested = Playing;
    }

    protected override void OnCompleted()
    {
        base.OnCompleted();

        // Auto-advance: among the grandparent's LexiChatRow children, take the row just after this
        // icon's row and play its icon if visible. For example, with rows A, B and C and this icon
        // in A, B's icon plays.
        if (PlayingRequested)
            Parent.Parent.CurrentChildren
                .OfType<LexiChatRow>().SkipWhile(x => x != Parent).Skip(1).Take(1)
                .Select(v => v.PlayIcon).Where(x => x.Visible)
                .FirstOrDefault()?.Play();
    }

    public void Set(string text, bool canAutoPlay = false)
    {
        if (Text == text) return;

        Text = text;
        Visible = true;

        // A new text plays on its own only when the caller allows it and the user is in play mode.
        // The call is not awaited.
        if (canAutoPlay && PlayingRequested)
            base.OnTapped();
    }

    protected override string GetCreateUrl()
    {
        // An empty Voice uses the Lexi voice with the session accent; otherwise the named voice is
        // used.
        return Voice.IsEmpty() ? UrlDiscovery.GetLexiVoiceUrl(Text, UserSession.Current.GetAccent()) :
            UrlDiscovery.GetSpecificVoiceUrl(Text, Voice);
    }
}

class DynamicPlayPauseIcon : PlayPauseIcon
{
    protected override async Task Speak(Action completion, int delay = 0)
    {
        try
        {
            // The downloaded body, read as UTF-8, is itself the audio URL.
            var url = await Device.Network.FromCacheOrDownload(GetCreateUrl().AsUri(), 2, 30).Get(x => x.ToString(Encoding.UTF8));
            VoiceUrl = url;
            // A body that is not a URL leaves VoiceUrl empty. Any exception is swallowed, so Speak
            // still runs with whatever VoiceUrl holds.
            if (!VoiceUrl.IsUrl()) VoiceUrl = string.Empty;
        }
        catch { }

        await base.Speak(completion, delay);
    }

    protected virtual string GetCreateUrl() => UrlDiscovery.GetVoiceUrl(Text, UserSession.Current.GetAccent());

    public IPlayableContent Content { set => Text = value.GetAudioText(); }
}

class QuotePlayPauseIcon : PlayPauseIcon
{
    public Quote Quote
    {
        set
        {
            // A null quote gives a null id and the session accent.
            VoiceUrl = new TypedAudioRequest(type: AudioRequestType.Quote, accent: GetAccent(value), id: value?.ID.ToString()).GetReadyPlayUrl();
            this.Of("play-circle".ToString());
            Text = value?.GetPronounceText();
        }
    }

    static string GetAccent(Quote quote)
    {
        if (quote == null) return UserSession.Current.GetAccent();

        // The first matching title word wins: American or Canadian gives "us", British or English
        // gives "gb", and anything else falls back to the session accent.
        if (quote.Title.OrEmpty().Contains("American")) return "us";
        if (quote.Title.OrEmpty().Contains("Canadian")) return "us";
        if (quote.Title.OrEmpty().Contains("British")) return "gb";
        if (quote.Title.OrEmpty().Contains("English")) return "gb";

        return UserSession.Current.GetAccent();
    }
}

class LexiQuotePlayPauseIcon : DynamicPlayPauseIcon
{
    public LexiQuote Quote
    {
        set
        {
            this.Of("play-circle");
            // Only Text is set here; the URL is fetched by DynamicPlayPauseIcon when speaking.
            Text = value?.GetPronounceText();
        }
    }
}
