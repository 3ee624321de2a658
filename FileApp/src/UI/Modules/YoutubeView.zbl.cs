/*
 * Shows a YouTube example card. A tappable preview image with a play icon gives way to an embedded
 * player. Below it sits a subtitle line whose current segment is highlighted as the player ticks,
 * followed by an OptionsBar for the same word and video. The Playing bindable is the shared state:
 * it switches between the preview and the player, and it decides whether the subtitle gets
 * highlighted spannable text or plain text. Playback stops when the video ends, when the card
 * scrolls well out of view in an enclosing ScrollView, or when an enclosing Carousel changes
 * slide.
 */
using SolveRio;
using Domain;
using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;
using Zebble.Plugin;
using Zebble.Services.Css;
using static Domain.SolveRioColors;
using static UI.UIExtensions;

namespace UI.Modules;

[EscapeGCop("Auto-generated")]
[SourceCode("Views/Definition/YoutubeView.zbl")]
class YoutubeView : Stack, IDefinitionChild
{
    public ImageView PreviewFrame = new ImageView();
    public YoutubePlayer Player = new YoutubePlayer();
    public SmartText Subtitle = new SmartText();

    public Bindable<WordCardViewModel> Model { get; } = new Bindable<WordCardViewModel>();
    public int RenderedWordId { get; set; }
    readonly Bindable<bool> Playing = new Bindable<bool>(false);
    public bool CanChat { get; set; } = true;

    Bindable<Word> Word => Model.Get(x => x.Word);
    Bindable<Youtube> Youtube => Model.Get(x => x.Card as Youtube);

    /// <summary>
    /// Every Model change redraws the subtitles unhighlighted. Dispose removes this handler.
    /// </summary>
    public YoutubeView() => Model.Changed += ResetSubtitleText;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        this.Bind("BackgroundColor", () => SolveRioColors.Frame);

        var videoArea = new Canvas().Set(x =>
        {
            // Height follows width at a 0.65 ratio, for example width 400 gives height 260.
            x.Style.Height = new Length.BindingLengthRequest(Width, w => w * 0.65f);
            x.Style.Width = 100.Percent();
        });

        // The preview is hidden while playing and the player is hidden otherwise, so only one of
        // them is ever shown.
        var preview = new Canvas()
            .On(x => x.Tapped, OnPlayVideo)
            .Bind("Ignored", () => Playing)
            .Set(x =>
            {
                x.Style.Height = 100.Percent();
                x.Style.Width = 100.Percent();
            });

        var termsBar = new MatchedSpacer().Set(x => x.Style.ZIndex = 1);
        var terms = new Regular { Text = "YouTube (terms of service)" }
            .On(x => x.Tapped, TapTerms)
            .Bind("TextColor", () => SolveRioColors.White);

        PreviewFrame.Id = "PreviewFrame";
        PreviewFrame.Stretch = Stretch.AspectFill;
        PreviewFrame.Alignment = Alignment.Middle;
        PreviewFrame.Bind("Path", () => Youtube, VideoImage)
            .Set(x =>
            {
                x.Style.Height = 100.Percent();
                x.Style.Width = 100.Percent();
                x.Style.Absolute = true;
            });

        var tint = new Stack()
            .Bind("BackgroundColor", () => SolveRioColors.TintBlack)
            .Set(x =>
            {
                x.Style.Height = 100.Percent();
                x.Style.Width = 100.Percent();
            });
        var playButton = new Floating { Center = true };

        Player.Id = "Player";
        Player.On(x => x.Tick, OnPlayerTick)
            .On(x => x.Ended, OnPlayerEnded)
            .Bind("Ignored", () => Playing, x => !x)
            .Set(x =>
            {
                x.Style.Height = 100.Percent();
                x.Style.Width = 100.Percent();
            });

        var subtitleArea = new Spacer();
        Subtitle.Id = "Subtitle";
        // CanChat is read once at build time, so later changes do not toggle the subtitle.
        Subtitle.Enabled = CanChat;
        Subtitle.TextAlignment = Alignment.Middle;
        Subtitle.Sm = true;
        Subtitle.Bind("Word", () => Word).Bind("TextColor", () => SolveRioColors.Text);

        // The thick ruler under the options is dropped when the card is shown in learning.
        var optionsBar = new OptionsBar { ShowThickRuler = !ShownInLearning }
            .Bind("Word", () => Word)
            .Bind("Example", () => Youtube);

        await playButton.Add(new Icon { Xxl = true, ForceLight = true, Of = "play2" });
        await termsBar.Add(terms);
        await tint.Add(playButton);
        await preview.AddRange(new View[] { termsBar, PreviewFrame, tint });
        await videoArea.AddRange(new View[] { preview, Player });
        await subtitleArea.Add(Subtitle);
        await AddRange(new View[] { videoArea, subtitleArea, optionsBar });
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        Player.Youtube.Bind(Youtube, x => x);
        Player.Word.Bind(Word, x => x);

        // Range(5, 3) yields 5, 6 and 7, so the fallback image is one of three, picked once per
        // initialization.
        PreviewFrame.FailedPlaceholderImagePath = $"images/art/{Enumerable.Range(5, 3).PickRandom()}-min.png";

        // Outside a ScrollView or Carousel these lookups return null and no stop handlers are
        // attached.
        Scroller?.UserScrolledVertically.Handle(OnHandleScrolling);
        Carousel?.SlideChanging.Handle(OnSlideChanging);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        await WhenShown(() => PreviewFrame.Wiggle());
    }

    /// <summary>
    /// Removing the view from the tree does not dispose it. Dispose has to be called explicitly to
    /// release the player and the Model handler.
    /// </summary>
    protected override bool ShouldDisposeWhenRemoved() => false;

    public override void Dispose()
    {
        Player.Dispose();
        Model.Changed -= ResetSubtitleText;
        base.Dispose();
    }

    ScrollView Scroller => FindParent<ScrollView>();
    Carousel Carousel => FindParent<Carousel>();
    public bool ShownInLearning { get; set; }

    void OnPlayVideo()
    {
        // Playing is set before the reset so that the subtitle is written as spannable text.
        Playing.Set(true);
        ResetSubtitleText();
        Player.Play();
    }

    bool ScrollHandling;
    DateTime LastTimeScrollHandled;

    /// <summary>
    /// Acts only while playing. It ignores re-entrant calls and any call within one second of the
    /// last handled one.
    /// </summary>
    void OnHandleScrolling()
    {
        if (Playing == false) return;
        if (ScrollHandling) return;
        var now = DateTime.Now;
        if (LastTimeScrollHandled > now.AddSeconds(-1))
            return;

        ScrollHandling = true;
        LastTimeScrollHandled = now;

        var top = ActualY;
        var bottom = ActualBottom;

        // A quarter of the card's height is the margin. With top 1000, height 400 and root height
        // 800, playback stops when ScrollY is above 1100 or below 500.
        var spaceHeight = ActualHeight / 4;

        var shouldHideAtTop = top + spaceHeight;
        var shouldHideAtBottom = bottom - Root.ActualHeight - spaceHeight;

        if (Scroller.ScrollY > shouldHideAtTop || Scroller.ScrollY < shouldHideAtBottom)
        {
            Playing.Set(false);
            ResetSubtitleText();
            Player.Stop();
        }

        ScrollHandling = false;
    }

    void OnSlideChanging()
    {
        if (Playing == false) return;

        Playing.Set(false);
        ResetSubtitleText();
        Stop();
    }

    /// <summary>
    /// Ticks that arrive after playback stopped are ignored.
    /// </summary>
    void OnPlayerTick(int time)
    {
        if (Playing == false) return;
        UpdateSubtitleText(time);
    }

    void ResetSubtitleText() => UpdateSubtitleText(0);

    /// <summary>
    /// Segments whose From–To range contains the time are wrapped in a BrandGreen font tag. All
    /// segments are joined with spaces and wrapped in ellipses, so at time 4 "Hi"[0–2] and
    /// "there"[3–5] give "...Hi &lt;font…&gt;there&lt;/font&gt;...". A null subtitle list gives
    /// just the wrappers.
    /// </summary>
    void UpdateSubtitleText(int time)
    {
        var text = Youtube.Value.Subtitle
            .OrEmpty().Select(sub =>
            {
                if (sub.From > time || sub.To < time)
                    return sub.Text;

                return $"<font color=\"{BrandGreen}\">{sub.Text}</font>";
            })
            .Trim().ToString(" ")
            .WithWrappers("...", "...");

        // Highlighted markup is shown only while playing, and plain source text is shown
        // otherwise.
        if (Playing) Subtitle.SpannableText = text;
        else Subtitle.SourceText = text;
    }

    Task TapTerms() => Device.OS.OpenBrowser("https://www.youtube.com/static?gl=GB&template=terms");

    void OnPlayerEnded()
    {
        Playing.Set(false);
        ResetSubtitleText();
    }

    public void Stop() => Player.Stop();

    /// <summary>
    /// The image host can be configured under "youtube-images" and falls back to the default given
    /// here. A VideoId "abc" gives host + "/vi/abc/mqdefault.jpg".
    /// </summary>
    string VideoImage(Youtube youtube) => SolveRio.ConfiguredEndpoints.Of("youtube-images", "https://i.ytimg.com") + "/vi/" + youtube.VideoId + "/mqdefault.jpg";
}
