/*
 * Builds a settings page with one toggle per example type: quotes, words of wisdom, interesting
 * facts, YouTube and news. These are followed by a save button. Each toggle's Checked state is
 * bound to a flag on the shared view model, and each change calls the matching Tap method. The
 * view never flips the flag itself. The rows are built from two small nested view types. Prefix
 * gives every icon the same look, and Label turns an ExampleType value into its description text.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Olive;
using System;
using System.Collections.Generic;

/// <summary>
/// <para>Markup Path: "Views/Settings/WordExamples.zbl"</para>
/// <para>CSS Path: "Views/Settings/WordExamples.zbl.css"</para>
/// </summary>
[Zebble.Services.Css.SourceCode("Views/Settings/WordExamples.zbl"), Olive.EscapeGCop("Auto-generated"), Zebble.CacheView]
class WordExamples : NavBarPage, Zebble.ITemplate<VM.Pages.WordExamples>
{
    public VM.Pages.WordExamples Model = ViewModel.The<VM.Pages.WordExamples>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        // The page title is set on the inherited NavBar after base initialization has run.
        NavBar.Title = "Word Examples";

        var spacer = new MatchedSpacer();
        var frame = new ContentFrame();

        var quotesRow = new Row();
        // Every row follows the same pattern: an icon prefix, an extra-small horizontal gap, a
        // label set from an ExampleType, and a toggle. Adding a new example type means repeating
        // all four pieces, plus a row gap and a line in the frame's AddRange.
        var quotesPrefix = new Prefix { Of = "message-circle" };
        var quotesGap = new HGap { Xs = true };
        var quotesLabel = new Label { Target = Domain.ExampleType.Quotes, Translate = true };
        // The Checked binding shows the model's flag. The Changed handler then calls TapQuotes,
        // leaving the model to update its own state.
        var quotesToggle = new Toggle().Bind("Checked", () => Model.IsQuotesSelected)
            .On(x => x.Changed, () => Model.TapQuotes());

        var quotesRowGap = new VGap { Xs = true };

        var wisdomRow = new Row();
        var wisdomPrefix = new Prefix { Of = "accent-icon" };
        var wisdomGap = new HGap { Xs = true };
        var wisdomLabel = new Label { Target = Domain.ExampleType.WordsOfWisdom, Translate = true };
        var wisdomToggle = new Toggle().Bind("Checked", () => Model.IsWordsOfWisdomSelected)
            .On(x => x.Changed, () => Model.TapWordsOfWisdom());

        var wisdomRowGap = new VGap { Xs = true };

        var factsRow = new Row();
        var factsPrefix = new Prefix { Of = "bell" };
        var factsGap = new HGap { Xs = true };
        var factsLabel = new Label { Target = Domain.ExampleType.InterestingFacts, Translate = true };
        var factsToggle = new Toggle().Bind("Checked", () => Model.IsInterestingFactsSelected)
            .On(x => x.Changed, () => Model.TapInterestingFacts());

        var factsRowGap = new VGap { Xs = true };

        var youtubeRow = new Row();
        var youtubePrefix = new Prefix { Of = "youtube" };
        var youtubeGap = new HGap { Xs = true };
        var youtubeLabel = new Label { Target = Domain.ExampleType.YouTube, Translate = true };
        var youtubeToggle = new Toggle().Bind("Checked", () => Model.IsYoutubeSelected)
            .On(x => x.Changed, () => Model.TapYoutube());

        var youtubeRowGap = new VGap { Xs = true };

        // The news row is last, so no vertical gap follows it.
        var newsRow = new Row();
        var newsPrefix = new Prefix { Of = "clock" };
        var newsGap = new HGap { Xs = true };
        var newsLabel = new Label { Target = Domain.ExampleType.News, Translate = true };
        var newsToggle = new Toggle().Bind("Checked", () => Model.IsNewsSelected)
            .On(x => x.Changed, () => Model.TapNews());

        var filler = new Filler();
        var buttonGap = new VGap();

        // Unlike the popups, this Save button has no Enabled binding, so a tap always reaches
        // Model.TapSave.
        var saveButton = new PrimaryButton { Text = "Save", Translate = true }
            .On(x => x.Tapped, () => Model.TapSave());

        // Rows are filled before the frame, and the frame before the spacer. The spacer is then
        // added to Body in a single call.
        await quotesRow.AddRange(new View[] { quotesPrefix, quotesGap, quotesLabel, quotesToggle });
        await wisdomRow.AddRange(new View[] { wisdomPrefix, wisdomGap, wisdomLabel, wisdomToggle });
        await factsRow.AddRange(new View[] { factsPrefix, factsGap, factsLabel, factsToggle });
        await youtubeRow.AddRange(new View[] { youtubePrefix, youtubeGap, youtubeLabel, youtubeToggle });
        await newsRow.AddRange(new View[] { newsPrefix, newsGap, newsLabel, newsToggle });
        await frame.AddRange(new View[] { quotesRow, quotesRowGap, wisdomRow, wisdomRowGap, factsRow, factsRowGap, youtubeRow, youtubeRowGap, newsRow });
        // The Filler sits between the toggle rows and the save button inside the spacer.
        await spacer.AddRange(new View[] { frame, filler, buttonGap, saveButton });
        await Body.Add(spacer);
    }

    /// <summary>
    /// Styles every row icon the same way in its constructor: small size, 0.85 opacity, and
    /// vertical centering. Each icon then only sets which glyph to show.
    /// </summary>
    class Prefix : Icon
    {
        public Prefix()
        {
            this.Sm().Opacity(0.85f).CenterVertically();
        }
    }

    class Label : Regular
    {
        /// <summary>
        /// The property can only be set. Its value is turned straight into text and is not stored,
        /// so the target type cannot be read back.
        /// </summary>
        public Domain.ExampleType Target
        {
            // The shown text comes from the enum's description, not its identifier. For example,
            // setting Target to ExampleType.WordsOfWisdom shows whatever FastEnum returns as that
            // member's description.
            set => this.Text(FastEnum<Domain.ExampleType>.Description(value));
        }

        /// <summary>
        /// The width follows the text content, and 5 units of left padding add to the HGap before
        /// it.
        /// </summary>
        public Label() => this.Width(Length.AutoStrategy.Content).Padding(left: 5);
    }
}
