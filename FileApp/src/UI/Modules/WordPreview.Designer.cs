using System;
using Olive;
using Zebble.Services;

namespace UI.Modules
{
    /// <summary>Auto-generated</summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/WordPreview.zbl")]
    partial class WordPreview : Zebble.Stack
    {
        /// <summary>
        /// Builds the card from markup: media on top, word info in the middle, status buttons at
        /// the bottom. Children are attached only at the end, after every view is configured.
        /// </summary>
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup(); ClipChildren = false;
            BackgroundColor = Domain.SolveRioColors.Frame;
            // Height follows content so the card grows with the definition text instead of taking
            // a fixed size.
            Style.Height(Zebble.Length.AutoStrategy.Content);
            MediaContainer.Id = "MediaContainer";
            MediaContainer.Set(x => x.Style.Height = 57.Percent())
                .Set(x => x.Style.BackgroundColor = "#755985");
            WordBG.Id = "WordBG";
            WordBG.Animated = false; WordBG.ClipChildren = true; WordBG.NoRank = true;
            ReportButton.Id = "ReportButton";
            WordInfo.Id = "WordInfo";
            WordInfo.BackgroundColor = Domain.SolveRioColors.Frame;
            WordInfo.Set(x => x.Style.Padding(top: 12, right: 15, left: 15, bottom: 0));
            WordHolder.Id = "WordHolder";
            WordHolder.AutoFlash = false;
            // Tapping the word row speaks the word; the card-level tap opens the definition.
            WordHolder.On(x => x.Tapped, Speak);
            var __stack1 = new Zebble.Stack();
            Title.Id = "Title";
            Title.Wrap = true; Title.TextAlignment = Zebble.Alignment.Middle;
            Title.Bind("Text", () => Item, WordToString).Set(x => x.Style.Font.Size = 22);
            Phonetic.Id = "Phonetic";
            Phonetic.TextAlignment = Zebble.Alignment.Middle;
            // Idioms have no single pronunciation, so the phonetic line is ignored for them. This
            // is evaluated once at build time and does not track later Item changes.
            Phonetic.Ignored = Word.Type == Domain.WordType.Phrase;
            Phonetic.Bind("Text", () => Item, x => x.PhoneticAndRank()).Set(x => x.Style.Font.Size = 14)
                .Set(x => x.Style.Margin.Bottom = 10).Set(x => x.Style.Opacity = 0.6f);
            var __icon1 = new Icon().Set(x => x.Style.Height = 30).Set(x => x.Style.Width = 30).Set(x => x.Style.Padding(4)).Set(x => x.Style.Margin.Top = -3);
            __icon1.Of = "volume-1";
            DefinitionText.Id = "DefinitionText";
            DefinitionText.Wrap = true;
            // The definition is cut to about three lines of text, estimated from the width of
            // WordInfo.
            DefinitionText.Bind("Text", () => Item, x => LimitLength(x.PrimaryMeaning, 3));
            var __light1 = new Light().Set(x => x.Style.Opacity = 0.3f).Set(x => x.Style.TextAlignment = Zebble.Alignment.Right);
            __light1.Text = "learn more...";
            __light1.Translate = true;
            StatusButtons.Id = "StatusButtons";
            // Copied once here, so CompactMode must be set before markup initialisation to take
            // effect on the buttons.
            StatusButtons.CompactMode = CompactMode;
            StatusButtons.On(x => x.Answered, OnAnswered);
            await __stack1.AddRange(Title, Phonetic);
            await WordHolder.AddRange(__stack1, __icon1);
            await MediaContainer.AddRange(WordBG, ReportButton);
            await WordInfo.AddRange(WordHolder, DefinitionText, __light1);
            // Order of this call sets vertical order: media, word info, then status buttons.
            await AddRange(MediaContainer, WordInfo, StatusButtons);
        }
    }
}
