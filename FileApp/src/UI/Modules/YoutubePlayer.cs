// Plain stand-in for the embedded YouTube player that the video example shows (a web player no
// machine here can run): it keeps the video and word it is given, reports the clip's start as its
// first tick when played, and records whether it is playing.
using Domain;
using Olive;
using Zebble;

namespace UI.Modules;

public class YoutubePlayer : Canvas
{
    public readonly Bindable<Youtube> Youtube = new();
    public readonly Bindable<Word> Word = new();
    public readonly AsyncEvent<int> Tick = new();
    public readonly AsyncEvent Ended = new();
    public bool IsPlaying { get; private set; }

    public void Play()
    {
        if (Youtube.Value is null) return;
        IsPlaying = true;
        Tick.Raise(Youtube.Value.Start * 1000).RunInParallel();
    }

    public void Stop() => IsPlaying = false;
}
