/*
 * Summarises one word list: its name, description, a box graph of the user's knowledge, and
 * buttons showing the known, to-learn and uncertain counts. The list lives in a static bindable
 * that Launch sets before navigating, and every text binds to it. The known and to-learn buttons
 * open a word list built from just those words, and the uncertain button goes to Discover. The
 * knowledge graph image is drawn once the page is shown, at the measured width of its image view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Categories/WordListSummary.zbl")]
    class WordListSummary : UI.Templates.Default
    {
        protected override async Task  InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            base.Title ="Word list";
            var middle = new Middle();

            ContainerFrame.Id = nameof(ContainerFrame);

            var title = new TextView { CssClass = "title" }
                .Bind("Text", () => Item, x => x.Name);
            var description = new TextView { CssClass = "description" }
                .Bind("Text", () => Item, x => x.Description);

            GraphMap.Id = "GraphMap";
            GraphMap.CssClass = "icon";

            var row = new Row()
                .Set(x => { x.Style.Height = (Length.LengthRequest)70; });

            var knownCenter = new Center();
            KnownButton.Id = "KnownButton";
            KnownButton.CssClass = "button knownButton";
            KnownButton.On(x => x.Tapped, KnownTapped);
            var knownCount = new TextView { CssClass = "num" }
                .Bind("Text", () => Item, x => x.CountKnown());
            var knownBadge = new TextView { Text = "knew", CssClass = "badge", Wrap = true };

            var learnCenter = new Center()
                .Set(x => { x.Style.Margin.Left = (Length.LengthRequest)15; });
            LearnButton.Id = "LearnButton";
            LearnButton.CssClass = "button unknownButton";
            LearnButton.On(x => x.Tapped, UnknownTapped);
            var learnCount = new TextView { CssClass = "num" }
                .Bind("Text", () => Item, x => x.CountUnknown());
            var learnBadge = new TextView { Text = "to learn", CssClass = "badge", Wrap = true };

            UncoverButtonHolder.Id = "UncoverButtonHolder";
            UncoverButtonHolder.CssClass = "button uncertainButton";
            // This button is hidden when the list has no uncertain words, so Discover is reachable
            // here only when some exist.
            UncoverButtonHolder
                .On(x => x.Tapped, UncertainTapped)
                .Bind("Ignored", () => Item, x => x.Uncertain().None());
            var uncertainCount = new TextView { CssClass = "num" }
                .Bind("Text", () => Item, x => x.CountUncertain());

            UncoverButton.Id = "UncoverButton";
            UncoverButton.Text = "Uncover Now";
            UncoverButton.CssClass = "badge";
            UncoverButton.Wrap = true;

            await KnownButton.AddRange(new View[] { knownCount, knownBadge });
            await LearnButton.AddRange(new View[] { learnCount, learnBadge });
            await knownCenter.Add(KnownButton, false);
            await learnCenter.Add(LearnButton, false);
            await row.AddRange(new View[] { knownCenter, learnCenter });
            await UncoverButtonHolder.AddRange(new View[] { uncertainCount, UncoverButton });
            await ContainerFrame.AddRange(new View[] { title, description, GraphMap, row, UncoverButtonHolder });
            await middle.Add(ContainerFrame, false);
            await this.Body.Add(middle, false);
        }
        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // On revisit the current list is set back into Item, so the bindings that depend on
            // Item get the list again.
            OnRevisiting.Handle(() => Item.Set(List));

            await NowAndOnPageRevisiting(() => Title = Item.Value.Name);

            // The knowledge array is read once, when the page is initialised; the graph below is
            // built from this copy.
            var userKnowledge = List.GetKnowledgeArray();

            // Drawing waits until the page is shown because the graph is sized to
            // GraphMap.ActualWidth, its laid-out width.
            await WhenShown(() =>
            {
                // An array of exactly 100 entries is drawn with 40 vertical divisions; any other
                // length passes null and leaves the choice to CreateBoxesGraph.
                var verticalDivisions = userKnowledge.Length == 100 ? (int?)40 : (int?)null;  
                var graph = new KnowledgemapGraph().CreateBoxesGraph(userKnowledge, GraphMap.ActualWidth, verticalDivisions);
                GraphMap.ImageData = graph.ResultAsBinary;
                // The view is resized to the size of the rendered graph, not the other way round.
                GraphMap.Width(graph.Width);
                GraphMap.Height(graph.Height);
            });
        }

        public ContentFrame ContainerFrame = new ContentFrame();

        public ImageView GraphMap = new ImageView();

        public Stack KnownButton = new Stack();

        public Stack LearnButton = new Stack();

        public Stack UncoverButtonHolder = new Stack();

        public TextView UncoverButton = new TextView();

        /// <summary>
        /// Static and shared by every instance; Launch must set it before navigation, since the
        /// bindings and List read its value.
        /// </summary>
        public static readonly Bindable<WordList> Item = new Bindable<WordList>();


        WordList List => Item.Value;

        Task UnknownTapped()
        {
            // A new WordList keeps the original name but holds only the unknown words; KnownTapped
            // does the same with the known words.
            return VM.Pages.WordsList.Launch(new WordList(List.Name, List.Unknown().ToArray()));
        }

        Task KnownTapped()
        {
            return VM.Pages.WordsList.Launch(new WordList(List.Name, List.Known().ToArray()));
        }

        Task UncertainTapped() => Nav.Go<Discover>();


        /// <summary>
        /// The list is stored first so that the page being opened finds it in Item.
        /// </summary>
        public static Task Launch(WordList list)
        {
            Item.Set(list);
            return Zebble.Nav.Forward<WordListSummary>();
        }
    }
}
