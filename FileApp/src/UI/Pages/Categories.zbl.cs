/*
 * Shows a cached, recycled list of word lists, one card per list, and routes each tap according to
 * the user's billing status. Launch writes the title and items into static fields before
 * navigating forward. OnInitializing reads those fields now and on every revisit, so a cached page
 * picks up whatever the latest Launch stored. Each recycled row binds its name, knowledge graph,
 * three stat pairs and icon to its current Item.
 */
using System.Threading.Tasks;
using System;
using Domain;
using Zebble;
using UI;
using UI.Templates;
using Zebble.Billing;

namespace UI.Pages
{
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Categories/Categories.zbl")]
    class Categories : ListPage
    {
        /// <summary>
        /// Builds the view tree in code: the recycler list is created with the page and added to
        /// the body here.
        /// </summary>
        protected override async Task  InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            base.Title ="Categories & Themes";
            List.Id = "List";
            await this.Body.Add(List, false);
        }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Runs now and again on each revisit, so a cached page retitles and reloads from the
            // statics set by the latest Launch.
            await NowAndOnPageRevisiting(async () =>
            {
                Title = PageTitle;
                await List.UpdateSource(Items);
            });
        }

        public RecyclerListView<WordList, ListRow> List = new RecyclerListView<WordList, ListRow>();

        /// <summary>
        /// Static, so Launch can fill them before the page instance exists; every instance shares
        /// them.
        /// </summary>
        static WordList[] Items;
        static string PageTitle;

        /// <summary>
        /// Both fields must be set before Nav.Forward, because OnInitializing reads them.
        /// </summary>
        public static Task Launch(string title, string group)
        {
            Items = Array.Empty<WordList>();
            PageTitle = title;
            return Zebble.Nav.Forward<Categories>();
        }
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Categories/Categories.zbl")]
        public class ListRow : RecyclerListViewItem<WordList>
        {
            /// <summary>
            /// Row layout: a card holds DataContainer (name, graph, stats row) next to the icon.
            /// </summary>
            protected override async Task  InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // Taps are handled by RowTapped instead of the default flash feedback.
                this.AutoFlash = false;
                this.Tapped.Handle(RowTapped);
                var card = new ListItemCard { Direction = RepeatDirection.Vertical };

                DataContainer.Id = "DataContainer";
                DataContainer.ClipChildren = false;
                // Every binding reads from Item, so when the recycler reuses a row for another
                // list, each text, the graph and the icon follow the new item.
                var name = new TextView { CssClass = "primary" }
                    .Bind("Text", () => Item, x => x.Name);

                Graph.Id = "Graph";
                Graph.Bind("List", () => Item);

                var stats = new Row();

                var knownStack = new Stack { CssClass = "dualTextWrapper" };
                // KnownInfo returns a pair: Item1 fills the value text and Item2 fills the label
                // beneath it, in one dualTextWrapper stack; the uncertain and unknown stats follow
                // the same pattern.
                var knownValue = new TextView { CssClass = "stat known" }
                    .Bind("Text", () => Item, x => x.KnownInfo().Item1);
                var knownLabel = new TextView { CssClass = "stat known" }
                    .Bind("Text", () => Item, x => x.KnownInfo().Item2);

                var uncertainStack = new Stack { CssClass = "dualTextWrapper" };
                var uncertainValue = new TextView { CssClass = "stat uncertain" }
                    .Bind("Text", () => Item, x => x.UncertainInfo().Item1);
                var uncertainLabel = new TextView { CssClass = "stat uncertain" }
                    .Bind("Text", () => Item, x => x.UncertainInfo().Item2);

                var unknownStack = new Stack { CssClass = "dualTextWrapper" };
                var unknownValue = new TextView { CssClass = "stat unknown" }
                    .Bind("Text", () => Item, x => x.UnknownInfo().Item1);
                var unknownLabel = new TextView { CssClass = "stat unknown" }
                    .Bind("Text", () => Item, x => x.UnknownInfo().Item2);

                var icon = new ImageView { CssClass = "icon" }
                    .Bind("Path", () => Item, x => x.IconUrl);

                // Inner stacks are filled before being added to their parents, building the tree
                // bottom-up.
                await knownStack.AddRange(new View[] { knownValue, knownLabel });
                await uncertainStack.AddRange(new View[] { uncertainValue, uncertainLabel });
                await unknownStack.AddRange(new View[] { unknownValue, unknownLabel });
                await stats.AddRange(new View[] { knownStack, uncertainStack, unknownStack });
                await DataContainer.AddRange(new View[] { name, Graph, stats });
                await card.AddRange(new View[] { DataContainer, icon });
                await this.Add(card, false);
            }

            public Stack DataContainer = new Stack();

            public KnowledgeIndicator Graph = new KnowledgeIndicator();

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                // Along with DataContainer's setting, this lets card content draw past its bounds.
                Content.ClipChildren = false;
            }
            /// <summary>
            /// Pro users go to the list's summary; others see the upsell videos instead.
            /// </summary>
            public async Task RowTapped()
            {
                if (BillingContext.Current.HasPro())
                    await WordListSummary.Launch(Item.Value);
                else
                {
                    // Only a title exactly equal to "Exam Preparation" selects the Exams feature;
                    // every other title shows the Categories feature.
                    await ReasonVideos.Launch(PageTitle == "Exam Preparation" ? ProFeature.Exams : ProFeature.Categories);
                }
            }
        }
    }
}
