/*
 * Builds a row of actions (Listen, Explain, Discuss, Full story, Share) under an example and shows
 * each one only when the current example is of the matching kind. Setting Word or Example pushes
 * the value into bindables. Type-test projections of those bindables drive each action's Ignored
 * flag, so a new Example re-decides which buttons appear. Taps open chat pop-ups or an embedded
 * browser, or share a screenshot of the parent view.
 */
using System;
using Domain;
using System.IO;
using System.Threading.Tasks;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Services.Css;
using static Domain.LexiQuote;
using static UI.UIExtensions;

namespace UI.Modules;

[EscapeGCop("Auto-generated")]
[SourceCode("Views/Definition/OptionsBar.zbl")]
class OptionsBar : Stack
{
    public bool CanChat { get; set; } = true;
    public Word Word { set { word.Set(value); } }
    Bindable<Word> word = new Bindable<Word>();
    public Example Example { set { example.Set(value); } }
    Bindable<Example> example = new Bindable<Example>();
    public bool ShowThickRuler { get; set; } = true;

    Bindable<Quote> Quote => example.Get(x => x as Quote);
    Bindable<bool> IsQuote => Quote.Get(x => x is not null);
    Bindable<string> QuoteImage => Quote.Get(x => x?.GetImage());
    Bindable<LexiQuote> LexiQuote => example.Get(x => x as LexiQuote);
    Bindable<bool> IsLexiQuote => LexiQuote.Get(x => x is not null);

    Bindable<News> News => example.Get(x => x as News);
    Bindable<bool> IsNews => News.Get(x => x is not null);

    /// <summary>
    /// True when the example is not a Quote or chatting is disabled. A Quote with CanChat false
    /// hides both Explain and Discuss.
    /// </summary>
    Bindable<bool> HideChatRelatedOptions => IsQuote.Get(x => !x || !CanChat);

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        var row = new Row();

        // Listen appears only for quotes.
        var listen = new Stack().Bind("Ignored", () => IsQuote, x => !x);
        var listenIcons = new Center().Set(x => x.Style.Margin.Bottom(3.75f));
        // Exactly one of the two play icons is visible: this one is hidden for a LexiQuote, and
        // the next one is hidden for anything else.
        var quoteIcon = new QuotePlayPauseIcon { Sm = true }
            .Bind("Quote", () => Quote)
            .Bind("Ignored", () => IsLexiQuote);
        var lexiQuoteIcon = new LexiQuotePlayPauseIcon { Sm = true }
            .Bind("Quote", () => LexiQuote)
            .Bind("Ignored", () => IsLexiQuote, x => !x);

        var explain = new Stack()
            .On(x => x.Tapped, ExplainQuote)
            .Bind("Ignored", () => HideChatRelatedOptions);
        var explainIcon = new Center().Set(x => x.Style.Margin.Bottom(3.75f));

        var discuss = new Stack()
            .On(x => x.Tapped, DiscussQuote)
            .Bind("Ignored", () => HideChatRelatedOptions);
        var discussIcon = new Center().Set(x => x.Style.Margin.Bottom(3.75f));
        var avatar = new Avatar { Sm = true, Circle = true }.Bind("Path", () => QuoteImage);

        // Full story appears only when the example is News.
        var fullStory = new Stack()
            .On(x => x.Tapped, ReadNews)
            .Bind("Ignored", () => IsNews, x => !x);
        var fullStoryIcon = new Center().Set(x => x.Style.Margin.Bottom(3.75f));

        var share = new Stack().On(x => x.Tapped, ShareExample);
        var shareIcon = new Center().Set(x => x.Style.Margin.Bottom(3.75f));

        await listenIcons.AddRange(new View[] { quoteIcon, lexiQuoteIcon });
        await explainIcon.Add(new Icon { Sm = true, Path = "Images/Lexi/Lexi-General.png" });
        await discussIcon.Add(avatar);
        await fullStoryIcon.Add(new Icon { Sm = true, Of = "chevron-right" });
        await shareIcon.Add(new Icon { Sm = true, Of = "share" });

        await listen.AddRange(new View[] { listenIcons, new Label { Text = "Listen" } });
        await explain.AddRange(new View[] { explainIcon, new Label { Text = "Explain" } });
        await discuss.AddRange(new View[] { discussIcon, new Label { Text = "Discuss" } });
        await fullStory.AddRange(new View[] { new Filler(), fullStoryIcon, new Label { Text = "Full story" } });
        await share.AddRange(new View[] { shareIcon, new Label { Text = "Share" } });

        // The fillers at both ends centre the actions within the row.
        await row.AddRange(new View[] { new Filler(), listen, explain, discuss, fullStory, share, new Filler() });

        var spacer = new Spacer();
        await spacer.Add(row);

        // ShowThickRuler is read once here, so it must be set before the view initializes, as
        // through an object initializer.
        await AddRange(new View[] { new HRule(), spacer, new HRule { Ignored = !ShowThickRuler, Thick = true } });
    }

    async Task ShareExample()
    {
        // A tap arriving while the view is being torn down is dropped.
        if (IsDisposing) return;

        try
        {
            // The screenshot covers the parent container, so the shared image shows the whole card
            // and not just this bar.
            var shareImage = await Device.Screen.SaveAsImage(Parent).ConfigureAwait(false);

            // The saved screenshot is rewritten as PNG at quality 100 before it is handed to the
            // share sheet.
            SaveAsPng(shareImage);

            // Any failure here is logged and swallowed, so a failed share never reaches the
            // caller.
            await Device.Sharing.Share(example.Value.ShareDescription, null, url: example.Value.ShareUrl, imageFile: shareImage);
        }
        catch (Exception e) { Log.For(this).Error(e, "Failed to share the example."); }
    }

    /// <summary>
    /// Decodes the image file, re-encodes it as PNG and writes the result back into the same file.
    /// </summary>
    internal static void SaveAsPng(FileInfo sourceImage)
    {
        using var bitmap = SkiaSharp.SKBitmap.Decode(sourceImage.FullName);
        using var data = bitmap.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100);
        using var stream = sourceImage.OpenWrite();
        data.SaveTo(stream);
    }

    /// <summary>
    /// These handlers dereference Quote.Value and News.Value. They rely on the buttons being hidden
    /// unless the example has the matching type.
    /// </summary>
    Task ExplainQuote() => QuestionChatPage.LaunchPopUp(word, null, Quote.Value.GetExplainCommand());
    Task DiscussQuote() => FantasyChatPage.LaunchAsPopUp(Quote);
    Task ReadNews() => EmbeddedBrowserPopUp.Launch(word.ToString(), News.Value.Url);

    class Label : Light
    {
        /// <summary>
        /// Centred, size-10 text that is translated.
        /// </summary>
        public Label() => this.TextAlignment(Alignment.Middle).Font((float)10).Translate();
    }
}
