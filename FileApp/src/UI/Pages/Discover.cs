namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using SolveRio;
    using UI.Modules;
    using Zebble;

    /// <summary>
    /// Discovers the words of one knowledge range at a time: as cards (one word to decide on), as
    /// tags or as a list of all the range's words, coloured by knowledge.
    /// </summary>
    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Learn/Discover/Discover.zbl")]
    class Discover : ScrollableNavBarPage, ITemplate<VM.Pages.Discover>
    {
        public VM.Pages.Discover Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Discover>();
        public Icon ViewsIcon = new Icon();
        public WordPreview Preview = new WordPreview { CompactMode = false };

        /// <summary>The scope of words that the older Discover views (tags, list, knowledge map) read; this page works from its Model.</summary>
        public static DiscoveryScope Scope;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = "Discover";

            ViewsIcon.Id = "ViewsIcon";
            ViewsIcon.Bind("Of", () => Model.SelectedViewIcon).On(x => x.Tapped, TapMoreViews);
            await NavBar.Right.Add(ViewsIcon);

            var range = new Row { Id = "RangeRow" };
            await range.AddRange(new View[]
            {
                new Icon { Of = "chevron-left" }.Bind("Ignored", () => Model.IsFirstRange).On(x => x.Tapped, () => Model.TapPrevRange()),
                new Bold { Id = "RangeButton", TextAlignment = Alignment.Center }.Bind("Text", () => Model.RangeText),
                new Icon { Of = "chevron-right" }.Bind("Ignored", () => Model.IsLastRange).On(x => x.Tapped, () => Model.TapNextRange())
            });

            // One of the three views shows at a time, as SelectedView says.
            Preview.Id = "Preview";
            Preview.Item.Bind(Model.CurrentWord, x => x);
            var cards = new Stack { Id = "CardsView" }.Bind("Ignored", () => Model.IsCarouselSeleced, x => !x);
            await cards.Add(Preview);

            var tags = new Stack { Id = "TagsView" }.Bind("Ignored", () => Model.IsTagSeleced, x => !x);
            await tags.Add(new SmartFlow<VM.Pages.Discover.Item, TagView> { DataSource = Model.RangeItems });

            var list = new Stack { Id = "ListView" }.Bind("Ignored", () => Model.IsListSeleced, x => !x);
            await list.Add(new CollectionView<VM.Pages.Discover.Item, RowView> { Source = Model.RangeItems, ItemSize = 53 });

            await Body.AddRange(new View[] { range, cards, tags, list });
        }

        /// <summary>The word preview, which its binding keeps on the current word.</summary>
        public Task<View> GetOrUpdateCurrentView() => Task.FromResult<View>(Preview);

        Task TapMoreViews()
        {
            Model.TapMoreViews(ViewsIcon.GetBottomRight());
            return Task.CompletedTask;
        }

        /// <summary>
        /// A word of the range as a tag coloured by knowledge; a tap opens its definition.
        /// </summary>
        [CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/Discover/Discover.zbl")]
        public class TagView : Spacer, ITemplate<VM.Pages.Discover.Item>
        {
            public VM.Pages.Discover.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Discover.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Xs = true;
                this.On(x => x.Tapped, () => Model.Tap());
                await Add(new Light().Bind("Text", () => Model.Title)
                    .Bind("BackgroundColor", () => Model.BackgroundColor)
                    .Bind("TextColor", () => Model.TextColor));
            }
        }

        /// <summary>
        /// A word of the range with its primary meaning; a tap opens its definition.
        /// </summary>
        [CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/Discover/Discover.zbl")]
        public class RowView : Stack, ITemplate<VM.Pages.Discover.Item>
        {
            public VM.Pages.Discover.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Discover.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                var item = new Spacer().Bind("BackgroundColor", () => Model.BackgroundColor).On(x => x.Tapped, () => Model.Tap());
                await item.AddRange(new View[]
                {
                    new Bold().Bind("Text", () => Model.Title).Bind("TextColor", () => Model.TextColor),
                    new Info { TextAlignment = Alignment.Left }.Bind("Text", () => Model.PrimaryMeaning)
                });

                await AddRange(new View[] { item, new HRule() });
            }
        }
    }
}
