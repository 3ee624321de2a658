/*
 * Summary page for a word list, optionally tied to a video, with all state held in static fields.
 * Launch stores the list in Item, fills Video when the list is VideoWords, then navigates here.
 * Views bind to Item, so the name, icon, counts and graph follow it. The known and unknown texts
 * open filtered word lists, and Uncover opens self-assessment. Start either redirects to
 * uncovering or forwards the words the user lacks, in playback order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    public class WordVideoListSummary : Templates.Default
    {
        #region Constructor

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = "Word list";

            MovieIcon = new ImageView
            {
                Id = nameof(MovieIcon),
                CssClass = "icon",
            }.Bind(nameof(ImageView.Path), Item, x => x.IconUrl);

            // Text is copied from the static Video when the view is built, not bound, so it
            // reflects whatever Launch filled before navigation.
            GenresView = new TextView
            {
                Id = nameof(GenresView),
                CssClass = "video-text",
                Text = Video.Genres
            };

            RateContainer = new Stack
            {
                Id = nameof(RateContainer),
                Direction = RepeatDirection.Horizontal
            };

            TextContainer = new Stack
            {
                Id = nameof(TextContainer),
                Direction = RepeatDirection.Horizontal
            };

            Graph = new ReverseKnowledgeIndicator
            {
                Id = nameof(Graph)
            }.Bind(nameof(ReverseKnowledgeIndicator.List), Item, x => x);

            UncoverButton = new PrimaryButton { Id = nameof(UncoverButton), Text = "Uncover", CssClass = "uncoverBtn" }.On(x => x.Tapped, UncertainTapped);

            await RateContainer.AddRange(new View[]
            {
                new ImageView
                {
                    CssClass = "star-icon",
                    Path = "images/goldstar.png"
                },
                new TextView
                {
                    Text = Video.Imdb,
                    CssClass = "video-rate"
                }
            });

            var details = new Stack();
            await details.AddRange(new View[]
            {
                new TextView
                {
                    CssClass = "wordName"
                }.Bind(nameof(TextView.Text), Item, x => x.Name),
                new TextView
                {
                    CssClass = "video-text video-year-text",
                    Text = Video.Year
                },
                new TextView
                {
                    CssClass = "video-text",
                    Text = Video.Duration
                },
                GenresView,
                RateContainer
            });

            // Hidden when the list has no uncertain words, so Uncover shows only while there is
            // something to uncover.
            var uncoverCenter = new Center()
                .Bind(nameof(Center.Ignored), Item, x => x.Uncertain().None())
                .Set(x => x.Style.Margin.Right = 10);
            await uncoverCenter.Add(UncoverButton);

            // The Start button is shown only while CanStart is true, which the page sets when any
            // word is unknown.
            var startCenter = new Center().Bind(nameof(Center.Ignored), CanStart, x => !x);
            await startCenter.Add(new PrimaryButton { Text = "Start", CssClass = "startBtn" }.On(x => x.Tapped, Start));

            var header = new Stack { Direction = RepeatDirection.Horizontal };
            await header.AddRange(new View[] { MovieIcon, details });

            await TextContainer.AddRange(new View[]
            {
                new TextView
                {
                    CssClass = "green-text"
                }.On(x => x.Tapped, KnownTapped).Bind(nameof(TextView.Text), Item, KnownText),
                new TextView
                {
                    CssClass = "red-text"
                }.On(x => x.Tapped, UnknownTapped).Bind(nameof(TextView.Text), Item, UnknownText)
            });

            var buttons = new Stack { Direction = RepeatDirection.Horizontal };
            await buttons.AddRange(new View[] { uncoverCenter, startCenter });

            var frame = new ContentFrame();
            await frame.AddRange(new View[] { header, TextContainer, Graph, buttons });

            var middle = new Middle();
            await middle.Add(frame);
            await Body.Add(middle);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // On revisit, Item is set again to its current list, letting bindings and the graph
            // pick up knowledge that changed on other pages.
            OnRevisiting.Handle(() => Item.Set(List));

            Item.Changed += Graph.UpdateBars;

            // The title is cut to 30 characters, and the Uncover label carries the count, for
            // example "Uncover 7".
            await NowAndOnPageRevisiting(() =>
            {
                Title = Item.Value.Name.Summarize(30);
                UncoverButton.Text = $"Uncover {Item.Value.CountUncertain()}";
                CanStart.Value = Item.Value.Unknown().Any();
            });

            // For a plain WordList, Video keeps its earlier contents because Launch only fills it
            // for VideoWords.
            await RateContainer.IgnoredAsync(!Video.HasImdb);
            await GenresView.IgnoredAsync(!Video.Genres.HasValue());

        }

        public override void Dispose()
        {
            // Item is static, so without removing the handler it would keep calling this page's
            // Graph after disposal. The null check covers disposal before initialisation.
            if (Graph != null) Item.Changed -= Graph.UpdateBars;
            base.Dispose();
        }
        #endregion

        #region Properties

        public ImageView MovieIcon;
        public TextView GenresView;
        public Stack RateContainer;
        public Stack TextContainer;
        public ReverseKnowledgeIndicator Graph;
        public PrimaryButton UncoverButton;

        /// <summary>
        /// Static so that Launch can set it before the page instance exists; every instance shares
        /// the same Item, Video and CanStart.
        /// </summary>
        public static Bindable<WordList> Item = new Bindable<WordList>();
        public static VideoViewModel Video = new VideoViewModel();

        public static Bindable<bool> CanStart = new Bindable<bool>();
        WordList List => Item.Value;

        #endregion Properties


        #region Public Methods

        public static Task Launch(WordList list, VideoSearchItem videoItem)
        {
            Item.Set(list);
            if (list is VideoWords v)
                Video.FillData(v, videoItem);

            return Nav.Forward<WordVideoListSummary>();
        }

        private async Task Start()
        {
            var word = List;

            // Start does nothing for lists that are not VideoWords.
            if (!(word is VideoWords words)) return;

            var numberUncertain = Item.Value.Uncertain().Count();

            // If any words are still uncertain, the user is asked first. "Yes" goes to uncovering
            // and stops here; "No" falls through to start.
            if (numberUncertain > 0)
            {
                var doCheck = await Alert.Show("Wait a second!",
                      "You haven't yet uncovered " + numberUncertain + " words used in '" + words.Name + "'.\n\nWould" +
                      " you like to check them first to discover the ones you should learn?",
                      new KeyValuePair<string, bool>("Yes, uncover", true),
                      new KeyValuePair<string, bool>("No, start anyway", false));

                if (doCheck)
                {
                    await UncertainTapped();
                    return;
                }
            }

            // Passes a tuple of the words the user's knowledge lacks, sorted by StartMillisecond,
            // together with the list name.
            await Nav.Forward<WordSummaryInfo>((words.Items.Where(v => UserSession.Knowledge.Lacks(v.Word)).
                OrderBy(v => v.StartMillisecond).ToArray(), Item.Value.Name));
        }

        #endregion Public Methods 

        #region Private Methods

        Task UnknownTapped()
        {
            return VM.Pages.WordsList.Launch(new WordList(List.Name, List.Unknown().ToArray()));
        }

        Task KnownTapped()
        {
            return VM.Pages.WordsList.Launch(new WordList(List.Name, List.Known().ToArray()));
        }

        Task UncertainTapped()
        {
            // Only the first 20 uncertain words are sent, titled with the page title plus "
            // Words".
            return SelfAssessment.LaunchWordList(Title + " Words", List.Uncertain().Take(20).ToArray());
        }
        string KnownText(WordList list) => list.CountKnown() + " known";
        /// <summary>
        /// A count of 0 gives no text, while 5 gives "learn 5".
        /// </summary>
        string UnknownText(WordList list) => list.CountUnknown().ToString().Unless("0").WithPrefix("learn ");

        /// <summary>
        /// Builds the four tabs and marks the one whose Text equals selectedItem; when nothing
        /// matches, no tab is selected.
        /// </summary>
        private WordsList.TabItem[] GetWordListTabItems(string selectedItem)
        {
            var tabItems = new[]
            {
            new WordsList.TabItem("All", "", false, x => x.Words),
            new WordsList.TabItem("To learn", "", false, x => x.Unknown()),
            new WordsList.TabItem("Uncover", "", false, x => x.Uncertain()),
            new WordsList.TabItem("Knew", "", false, x => x.Known())
        };

            foreach (var item in tabItems)
                if (item.Text == selectedItem) item.IsSelected = true;

            return tabItems;
        }

        #endregion

        #region Internal Classes
        /// <summary>
        /// Display strings for the video header, filled once per Launch by FillData.
        /// </summary>
        public class VideoViewModel
        {
            public string Year { get; set; }
            public string Imdb { get; set; }
            public string Duration { get; set; }
            public string Genres { get; set; }
            public bool HasImdb { get; set; }

            public void FillData(VideoWords words, VideoSearchItem videoItem)
            {
                // Duration is taken from the latest word start time, so a last start of 5,430,000
                // ms becomes "1h 30min".
                var res = words.Items.OrderBy(x => x.StartMillisecond).Last().StartMillisecond.Milliseconds();

                Duration = $"{res.Hours}h {res.Minutes}min";
                Year = videoItem.Year.ToString();
                // A rating of "0" sets HasImdb to false, which hides the rating row. Imdb still
                // gets "/10" appended regardless.
                HasImdb = words.Rate.HasValue() && decimal.Parse(words.Rate) != 0;
                Imdb = words.Rate + "/10";
                Genres = words.Genres.ToString(", ");

            }
        }
        #endregion Internal Classes 
    }
}
