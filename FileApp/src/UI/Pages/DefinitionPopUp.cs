/*
 * Builds the word definition pop-up in code. It has a header with the word and a close icon, a
 * sticky scroller with senses, pro tips, usage analysis, comparisons and examples, and a row of
 * answer buttons. Each section binds to the shared DefinitionPopUp view model, and a section with
 * nothing to show is marked Ignored. Senses are rebuilt whenever the model's sense list changes,
 * through a handler attached in OnInitializing and detached in Dispose. Examples and comparison
 * words are drawn by the nested template views.
 */
namespace UI.Pages
{
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using SolveRio;
    using UI.Modules;
    using Zebble;

    /// <summary>
    /// The definition of one word: its senses, pro tips, usage analysis, the words to compare it
    /// with and its examples; the buttons end the visit as known or continue.
    /// </summary>
    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Definition/DefinitionPopUp.zbl")]
    class DefinitionPopUp : BasePage, ITemplate<VM.Pages.DefinitionPopUp>
    {
        /// <summary>
        /// The page and its example views both take the shared instance from ViewModel.The, so they
        /// read the same Word.
        /// </summary>
        public VM.Pages.DefinitionPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.DefinitionPopUp>();
        public Stack SensesStack = new Stack();
        public TipsCarousel TipsView = new TipsCarousel();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var header = new Row { Id = "Header" };
            await header.AddRange(new View[]
            {
                new BigTitle().Bind("Text", () => Model.Word, x => x?.ToString()),
                new XIcon().On(x => x.Tapped, CloseTapped)
            });

            SensesStack.Id = "SensesStack";

            // None() is true for an empty tip list, so the whole tips section is ignored when
            // there are no tips.
            var tips = new Stack { Id = "Tips" }.Bind("Ignored", () => Model.Tips, x => x.None());
            await tips.AddRange(new View[]
            {
                new CardTitle { Text = "Pro Tips", Translate = true },
                TipsView.Id("TipsView").Bind("Source", () => Model.Tips)
            });

            // The Has flag is inverted, so the frame is ignored when there is no analysis;
            // comparisons below follow the same rule.
            var analysis = new ContentFrame { Id = "Analysis" }.Bind("Ignored", () => Model.HasAnalysis, x => !x);
            await analysis.AddRange(new View[]
            {
                new CardTitle { Text = "Usage", Translate = true },
                new SmartText().Bind("Word", () => Model.Word).Bind("SourceText", () => Model.Analysis)
            });

            var comparisons = new ContentFrame { Id = "Comparisons" }.Bind("Ignored", () => Model.HasComparisons, x => !x);
            await comparisons.AddRange(new View[]
            {
                new CardTitle { Text = "Compare with", Translate = true },
                new SmartFlow<VM.Pages.DefinitionPopUp.ComparisonItem, ComparisonView> { DataSource = Model.ComparisonItems },
                new SmartText().Bind("Word", () => Model.Word)
                    .Bind("OtherWord", () => Model.SelectedComparisonOther)
                    .Bind("SourceText", () => Model.SelectedComparisonAnalysis)
            });

            var examples = new CollectionView<Example, ExampleView> { Id = "Examples", Source = Model.Examples };

            var buttons = new Row { Id = "Buttons" };
            await buttons.AddRange(new View[]
            {
                new TertiaryButton { Text = "Already knew", Translate = true }.On(x => x.Tapped, TapKnew),
                new SecondaryButton { Text = "More", Translate = true }.On(x => x.Tapped, () => Model.TapMore()),
                new PrimaryButton { Text = "Continue", Translate = true }.On(x => x.Tapped, () => Model.TapContinue())
            });

            var scroller = new VStickyScroll { Id = "BodyScroller" };
            // The children are added in scroll order: senses, then tips, usage, comparisons and
            // examples.
            await scroller.AddRange(new View[] { SensesStack, tips, analysis, comparisons, examples });

            // The buttons sit outside the scroller, so they stay in place while the body scrolls.
            await AddRange(new View[] { header, scroller, buttons });
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // The handler is attached before the first render, so a change that arrives while
            // ShowSenses runs still triggers another redraw.
            Model.Senses.Changed += OnSensesChanged;
            await ShowSenses();
        }

        /// <summary>
        /// The redraw is posted to the UI thread, whichever thread raises Changed.
        /// </summary>
        void OnSensesChanged() => Thread.UI.Post(() => ShowSenses());

        /// <summary>
        /// One slide per sense of the word, in the order of its content.
        /// </summary>
        async Task ShowSenses()
        {
            // Clearing first makes each call replace the slides instead of adding to them.
            await SensesStack.ClearChildren();
            // ToArray takes a copy, so the loop works on a fixed list even if the senses change
            // during the awaits.
            foreach (var sense in Model.Senses.ToArray())
            {
                var slide = new WordSenseSlide();
                slide.Item.Set(sense);
                await SensesStack.Add(slide);
            }
        }

        /// <summary>
        /// The word goes into the known words before the pop-up ends the visit as known.
        /// </summary>
        Task TapKnew()
        {
            // The word is added to recent progress only when AddToKnew returns true; either way
            // the model then ends the visit as known.
            if (UserSession.Knowledge.AddToKnew(Model.Word)) Recently.Progress.Add(Model.Word);
            return Model.TapKnew();
        }

        /// <summary>
        /// Closing the pop-up continues, as the Continue button does.
        /// </summary>
        public Task CloseTapped() => Model.TapContinue();

        public override void Dispose()
        {
            // Unsubscribing stops the shared model from calling back into a disposed page.
            Model.Senses.Changed -= OnSensesChanged;
            base.Dispose();
        }

        /// <summary>
        /// One example of the word, in the view of its kind.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Definition/DefinitionPopUp.zbl")]
        public class ExampleView : Stack
        {
            public Example Item;

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // A quote titled "Words of Wisdom" matches the first arm before the general Quote
                // arm. A null Item or any other example type falls to the last arm and throws.
                IDefinitionChild view = Item switch
                {
                    Quote { Title: "Words of Wisdom" } => new WordsOfWisdom(),
                    Quote => new QuoteView(),
                    News => new NewsView(),
                    Youtube => new YoutubeView(),
                    _ => throw new System.NotSupportedException("Unsupported example: " + Item?.GetType().Name)
                };
                // The word is read from the shared pop-up model, so every example card is built
                // for the word the pop-up shows.
                view.Model.Set(new WordCardViewModel(Zebble.Mvvm.ViewModel.The<VM.Pages.DefinitionPopUp>().Word.Value, Item));
                await Add(view as View);
            }
        }

        /// <summary>
        /// A word to compare with; the selected one is highlighted and a tap selects it.
        /// </summary>
        [CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Definition/DefinitionPopUp.zbl")]
        public class ComparisonView : Spacer, ITemplate<VM.Pages.DefinitionPopUp.ComparisonItem>
        {
            public VM.Pages.DefinitionPopUp.ComparisonItem Model = Zebble.Mvvm.ViewModel.The<VM.Pages.DefinitionPopUp.ComparisonItem>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Xs = true;
                // The text, background and text colour all come from the item, so a change in
                // selection shows here through the bindings; a tap goes to the item's Tap.
                await Add(new Regular().Bind("Text", () => Model.Form)
                    .Bind("BackgroundColor", () => Model.BackgroundColor)
                    .Bind("TextColor", () => Model.TextColor)
                    .On(x => x.Tapped, () => Model.Tap()));
            }
        }
    }
}
