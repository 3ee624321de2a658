/*
 * Cached search page for movies or TV shows. Each time it is shown, it focuses the search box,
 * reads the mode from the navigation parameter, retitles itself and lists the recent picks for
 * that mode. Submitted text is debounced and searched in the video database, and a status line
 * describes the outcome. Leaving the page clears the text and the list. Tapping a row records the
 * item as recent, then opens season selection for TV shows, or loads a movie's words directly or
 * behind the pro gate.
 */
namespace UI.Pages
{
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using UI;
    using UI.Templates;
    using Zebble;
    using Zebble.Device;
    using Zebble.IO;
    using Zebble.Services;
    
    [CacheView]
    [EscapeGCop("Auto-generated")]
    public class VideoSearch : ListPage
    {
        public Zebble.TextInput SearchInput;
        public Zebble.TextView StatusTitle;
        public Zebble.RecyclerListView<Domain.VideoSearchItem, Row> List;
        Domain.VideoSearchItem[] Items;
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            SearchInput = new Zebble.TextInput
            {
                Id = "SearchInput",
                Placeholder = "Movie/show title...",
                KeyboardActionType = Zebble.KeyboardActionType.Search
            }.On(x => x.UserTextChangeSubmitted, DoSearch);
            StatusTitle = new Zebble.TextView
            {
                Id = "StatusTitle"
            };
            this.List = new Zebble.RecyclerListView<Domain.VideoSearchItem, Row>
            {
                Id = "List"
            };
            // Items is still null at this point. The list gets its rows later through
            // UpdateSource.
            this.List.DataSource = (System.Collections.Generic.IEnumerable<Domain.VideoSearchItem>)Items;
            await Body.AddRange((IEnumerable<Zebble.View>)new Zebble.View[] {
                    this.SearchInput,
                    this.StatusTitle,
                    this.List
                    });
        }
        public Domain.VideoTypes Mode { get; set; }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Because the page is cached, Mode and Title are re-read from the navigation parameter
            // on every showing rather than once.
            await WhenShownOrPageRevisited(async () =>
            {
                await Task.Delay(300.Milliseconds()); // Needs to wait for the Masked label to be rendered in correct position before it can be focused/activated showing softkeyboard
                SearchInput.Focus();
                Mode = Nav.Param<VideoTypes>("Mode");
                Title = (Mode == VideoTypes.TVShow ? "Watching a TV Show?" : "Watching a Movie?");
                await LoadRecent();
            });
            // Clearing on exit means a revisit starts with an empty box and then the recent list
            // from LoadRecent.
            OnExiting.Handle(async () =>
            {
                SearchInput.Text = string.Empty;
                Items = Array.Empty<VideoSearchItem>();
                await List.UpdateSource(Items);
            });
        }
        protected override bool ShowDailyProgress() => false;
        async Task DoSearch()
        {
            // Debounce: the trimmed text is captured, and after 200 ms the search goes ahead only
            // if the text is unchanged, so rapid submissions run only the last one.
            var keyword = SearchInput.Text.TrimOrEmpty();
            await Task.Delay(200.Milliseconds());
            if (SearchInput.Text.TrimOrEmpty() != keyword) return;
            await Waiting.Show();
            try
            {
                // Keywords shorter than 2 characters skip the database and yield an empty array.
                // For example, "a" then produces the "Type at least 2 characters" status.
                Items = keyword.OrEmpty().Length < 2 ? new VideoSearchItem[0] : await VideoDatabase.Search(keyword, Mode);
                await List.UpdateSource(Items);
                if (Items.Any()) StatusTitle.Text = "Search results";
                else if (keyword.Length == 0) StatusTitle.Text = "Type to search...";
                else if (keyword.Length == 1) StatusTitle.Text = "Type at least 2 characters";
                else StatusTitle.Text = "Nothing found";
            }
            finally { await Waiting.Hide(); }
        }
        async Task LoadRecent()
        {
            Items = VideoDatabase.GetRecent(Mode);
            // With no recent items, the list is left unchanged and only the prompt text is shown.
            if (Items.Any())
            {
                StatusTitle.Text = "Recent searches";
                await List.UpdateSource(Items);
            }
            else StatusTitle.Text = "Type to search";
        }
        /// <summary>
        /// Shows a waiting indicator, fetches the item's words and opens the word-list summary. On
        /// any exception it hides the indicator and shows a generic alert, and the exception is not
        /// rethrown.
        /// </summary>
        public static async Task LaunchVideo(Domain.VideoSearchItem item)
        {
            await Waiting.Show();
            try { await WordVideoListSummary.Launch(await VideoDatabase.GetWords(item), item); }
            catch
            {
                await Waiting.Hide();
                await Alert.Show("Something went wrong. Please try again later.");
            }
        }
        [EscapeGCop("Auto-generated")]
        public class Row : Zebble.RecyclerListViewItem<Domain.VideoSearchItem>
        {
            public Zebble.TextView TxtTitle;
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Tapped.Handle(() =>
                {
                    return RowTapped();
                });
                var stack1 = new Zebble.Stack();
                this.TxtTitle = new Zebble.TextView
                {
                    Id = "TxtTitle",
                    Wrap = false
                }.Bind(x => x.Text, Item, x => x.Title);
                var textView1 = new Zebble.TextView().Bind(x => x.Text, Item, x => x.Year.ToString());
                await stack1.AddRange((IEnumerable<Zebble.View>)new Zebble.View[] {
                        this.TxtTitle,
                        textView1
                        });
                await this.Add(stack1);
            }
            public async Task RowTapped()
            {
                // Mode comes from the enclosing VideoSearch page that hosts this row.
                var Mode = FindParent<VideoSearch>().Mode;
                VideoDatabase.AddToRecent(Mode, Item.Value);
                // TV shows always go to season selection. Movies launch directly when the store
                // reports pro, and otherwise go through the pro-feature prompt, which is given
                // LaunchVideo as its action.
                if (Mode == VideoTypes.TVShow) await Nav.Forward<SelectSeason>(new { Item = Item.Value });
                else if (Store.HasPro()) await LaunchVideo(Item);
                else await ProFeature.Watch("movie").Show(() => LaunchVideo(Item));
            }
        }
    }
}
