/*
 * Banner that shows a context photo with a dark overlay fading in over it, one of two person
 * avatars, a title and subtitle box, a top title strip and an exit button. Bindable fields feed
 * image paths, texts and Ignored flags into the child views built during markup initialization.
 * Before rendering, Arrange ties every size and offset to the banner width. Arrange runs again
 * when the banner is shown and once more 300 ms later. The overlay fade starts 500 ms after
 * showing. The exit button asks for confirmation and then stops the audio.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using Zebble;
using Zebble.Device;
using Zebble.Services;
using UI.Modules;

namespace UI.Modules;

[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.Css.SourceCode("Views/Practice/Scenarios/ContextBanner.zbl")]
internal class ContextBanner : Zebble.Stack
{
    public SolveRioImage Photo = new SolveRioImage();
    public Canvas Fader = new Canvas();
    public ImageView Avatar = new ImageView();
    public ImageView OtherPersonAvatar = new ImageView();
    public Spacer History = new Spacer();
    
    private Bindable<Context> _context = new Bindable<Context>();
    private Bindable<Person> _person = new Bindable<Person>(), _otherPerson = new Bindable<Person>();
    private readonly Bindable<string> _title = new Bindable<string>(), _subtitle = new Bindable<string>();
    private readonly Bindable<string> _topTitle = new Bindable<string>();
    /// <summary>
    /// Fraction of the banner width that each avatar takes, read by Arrange.
    /// </summary>
    public float AvatarWidth = 0.45f;

    private static Language UserLanguage => UserSession.Current.NativeLanguage ?? Language.English;
    /// <summary>
    /// A new Bindable is built on each read, true when the native language is English or unset,
    /// which falls back to English.
    /// </summary>
    private Bindable<bool> ShouldIgnoreTranslation => new Bindable<bool>(UserLanguage == Language.English);
    public Context Context { get => _context.Value; set => _context.Set(value); }
    public Person Person { get => _person.Value; set => _person.Set(value); }
    /// <summary>
    /// Null assignments are dropped, so once an other person is set this property cannot clear it
    /// back to null.
    /// </summary>
    public Person OtherPerson { get => _otherPerson.Value; set { if (value != null) _otherPerson.Set(value); } }
    public string Title { get => _title.Value; set => _title.Set(value); }
    public string Subtitle { get => _subtitle.Value; set => _subtitle.Set(value); }
    /// <summary>
    /// Null is dropped here too, but the top strip reads TopTitle only once, when markup is
    /// initialized.
    /// </summary>
    public string TopTitle { get => _topTitle.Value; set { if (value != null) _topTitle.Set(value); } }

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        Photo.Id = "Photo";
        Photo.Stretch = Stretch.Contain;
        Photo.Bind("Path", () => _context, x => x.ImageUrl()).Set(x => x.Style.Height = 100.Percent()).Set(x => x.Style.Width = 100.Percent());

        Fader.Id = "Fader";
        Fader.Absolute = true;
        Fader.Opacity = 0f;
        Fader.Bind("BackgroundColor", () => SolveRioColors.Black4).Set(x => x.Style.Height = 100.Percent()).Set(x => x.Style.Width = 100.Percent());

        // Visibility is a plain value taken from TopTitle at build time, not a binding, so later
        // TopTitle changes do not show or hide the strip.
        var topStack = new Stack { Absolute = true, Visible = TopTitle.HasValue() };
        var topGap = new VGap { Xxl = true };
        var topSpacer = new Spacer { Sm = true }.Bind("BackgroundColor", () => SolveRioColors.Black3);
        var topTitle = new Bold { Text = TopTitle, Xl = true, TextAlignment = Alignment.Top }.Bind("TextColor", () => SolveRioColors.White);
        var avatarsHolder = new HSpacer();
        var avatarsRow = new Row { Absolute = true };

        Avatar.Id = "Avatar";
        // Avatar is ignored whenever an other person exists, and OtherPersonAvatar whenever none
        // does, so exactly one of the two is laid out.
        Avatar.Bind("Path", () => _person, x => x.ImageUrl()).Bind("Ignored", () => _otherPerson, x => x != null);

        OtherPersonAvatar.Id = "OtherPersonAvatar";
        OtherPersonAvatar.Absolute = true;
        // The null-conditional is needed because this path binding is evaluated while _otherPerson
        // may still be null.
        OtherPersonAvatar.Bind("Path", () => _otherPerson, x => x?.ImageUrl()).Bind("Ignored", () => _otherPerson, x => x == null);

        History.Id = "History";
        // Like the top strip, this visibility is computed once from the current Title and
        // Subtitle, not bound.
        History.Visible = Title.HasValue() || Subtitle.HasValue();
        History.Bind("BackgroundColor", () => SolveRioColors.Black3).Set(x => x.Style.BorderRadius = 3);

        var title = new Bold { Translate = true, Xl = true }.Bind("Text", () => _title).Bind("TextColor", () => SolveRioColors.White);
        var gap = new VGap();
        // The subtitle is ignored for users whose language resolves to English.
        var subtitle = new Regular { Translate = true }.Bind("Text", () => _subtitle).Bind("TextColor", () => SolveRioColors.White).Bind("Ignored", () => ShouldIgnoreTranslation);

        var floating = new Floating { TopRight = true };
        var fittedSpacer = new FittedSpacer();
        var exitButton = new SecondaryIconButton { Circle = true }.On(x => x.Tapped, ExitTapped);
        var exitIcon = new XIcon();

        await History.AddRange(new View[] { title, gap, subtitle });
        await exitButton.Add(exitIcon);
        await topSpacer.Add(topTitle);
        await avatarsRow.AddRange(new View[] { Avatar, OtherPersonAvatar, History });
        await fittedSpacer.Add(exitButton);
        await topStack.AddRange(new View[] { topGap, topSpacer });
        await avatarsHolder.Add(avatarsRow);
        await floating.Add(fittedSpacer);

        await this.AddRange(new View[] { Photo, Fader, topStack, avatarsHolder, floating });
    }

    public override async Task OnPreRender()
    {
        Arrange();
        await base.OnPreRender();

        await WhenShown(() =>
        {
            // Each Arrange call rebinds the same lengths. It runs once before render, once when
            // shown and once after a 300 ms delay.
            Arrange();
            Photo.Wiggle();
            Task.Delay(300).ContinueWith(_ =>
            {
                Arrange();
            });
        });

        // The delay continuation is not awaited inside, so the 5-second fade starts 500 ms after
        // showing without holding this call up.
        await base.WhenShown(() => Task.Delay(500).ContinueWith(_ =>
        {
            FadeCoverIn();
        }));
    }

    private void FadeCoverIn()
    {
        Fader.Animate(5.Seconds(), AnimationEasing.LinearInterpolation,
            x => x.Opacity(1));
    }

    private void Arrange()
    {
        // Height is 65% of width. With width 400, height is 260; each avatar is 180 by 180 (0.45 ×
        // 400) with a top margin of 80 (260 − 180), which pushes it to the bottom edge.
        Height.BindTo(Width, x => x * 0.65f);
        new[] { Avatar, OtherPersonAvatar }.Do(x =>
        {
            x.Width.BindTo(Width, y => y * AvatarWidth);
            x.Height.BindTo(x.Width);
            x.Margin.Top.BindTo(Height, x.Height, (y, z) => y - z);
        });
        // With width 400 and avatar width 180, the other avatar's X is 400 − 180 − 20 = 200.
        OtherPersonAvatar.X.BindTo(Avatar.Width, Width, (x, y) => y - x - 20);
        // This keeps the history box's bottom 20 above the banner's bottom edge, whatever its own
        // height.
        History.Margin.Top.BindTo(Height, History.Height, (x, y) => x - y - 20);
    }

    protected virtual async Task ExitTapped()
    {
        // Only a confirmed answer stops the audio; cancelling does nothing, and this method does
        // not close or navigate anything itself.
        if (await Dialogs.Current.Confirm("Sure?", "Do you want to quit?"))
            AudioContext.Stop();
    }
}
