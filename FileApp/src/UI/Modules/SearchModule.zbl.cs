/*
 * Runs a word search box alongside a list of recent searches. Typing, clearing, revisiting the
 * page or changing the recent list all lead to SearchExactWord, which fills Items and shows
 * exactly one or none of the result list, the recent list and an empty-state title. Recent
 * searches are stored in UserSession.Current.RecentSearches as one separator-joined string of word
 * texts. The nested row classes rewrite that string and then ask the enclosing SearchModule to
 * refresh. The static Keyword is shared with SearchRow so that each word's other forms can be
 * ordered by the current search.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Modules
{
    partial class SearchModule : Stack
    {
        /// <summary>
        /// Static, so every SearchRow reads the latest keyword; it is assigned only after the wait
        /// in SearchExactWord.
        /// </summary>
        static string Keyword;
        Word[] Items;
        Word[] RecentItems;

        static string SearchTerm => Nav.Param<string>("SearchTerm");

        public override async Task OnInitializing()
        {
            // The result list starts hidden until SearchExactWord decides what to show.
            await List.IgnoredAsync(true);
            SearchInput.Text = SearchTerm;
            RecentItems = SearchRow.GetRecentSearchWords();

            await base.OnInitializing();

            // Repeats on each page revisit, so results and the light or dark clear icon are
            // refreshed then too.
            await NowAndOnPageRevisiting(async () =>
            {
                await SearchExactWord(SearchInput.Text);
                ClearSearch.Path = Session.IsDark ? "images/icons/white/x.png" : "images/icons/gray/x.png";
            });

            ClearSearch.Tapped.Handle(async () =>
            {
                SearchInput.Text = string.Empty;
                await SearchExactWord(string.Empty);
                SearchInput.Focus();
            });

            SearchInput.UserTextChanged.Handle(() => SearchExactWord(SearchInput.Text.TrimOrEmpty()));

            await RecentList.UpdateSource(RecentItems);
        }

        async Task ClearRecentTapped()
        {
            // Emptying the stored string makes GetRecentSearchWords return an empty array, so the
            // refill inside ReSearch keeps the recent list empty.
            UserSession.Current.RecentSearches = "";
            RecentItems = Array.Empty<Word>();
            await ReSearch();
        }

        async Task SearchExactWord(string keyword)
        {
            // The clear icon shows for any non-empty keyword, even a single character.
            ClearSearch.Visible(keyword.HasValue());

            await Task.Delay(500.Milliseconds());

            Keyword = keyword;

            // Under 2 characters gives no results; otherwise word search runs first, and
            // translations are searched only when it finds nothing.
            if (keyword.OrEmpty().Length < 2)
            {
                Items = Array.Empty<Word>();
            }
            else
            {
                Items = keyword.SafeSearch();
                if (Items.None()) Items = keyword.SafeSearchInTranslation();
            }

            await List.UpdateSource(Items);

            // At most one flag ends up true. Empty keyword with recents shows the recent list; "a"
            // shows the minimum-length title; "cat" with matches shows results; "xyz" without
            // matches shows "Not Found"; empty keyword without recents shows a blank title.
            var canShowEmptySearch = (RecentItems.None() && keyword.IsEmpty()) ||
                (keyword.HasValue() && (keyword.Length == 1 || Items.None()));
            var canShowRecentList = RecentItems.Any() && !canShowEmptySearch && Items.None();
            var canShowSearchList = Items.Any() && !canShowRecentList && !canShowEmptySearch;

            if (canShowEmptySearch)
            {
                if (keyword.IsEmpty()) EmptyTemplateTitle.Text = "";
                else if (keyword.Length == 1) EmptyTemplateTitle.Text = "Min 2 characters�";
                else if (Items.None()) EmptyTemplateTitle.Text = "Not Found";
            }

            await RecentLisStack.IgnoredAsync(!canShowRecentList);
            await EmptyTemplateTitle.IgnoredAsync(!canShowEmptySearch);
            await List.IgnoredAsync(!canShowSearchList);
        }

        public async Task ReSearch()
        {
            await FillRecent();
            await SearchExactWord(SearchInput.Text.TrimOrEmpty());
        }

        public async Task FillRecent()
        {
            RecentItems = SearchRow.GetRecentSearchWords();
            await RecentList.UpdateSource(RecentItems);
        }

        public partial class SearchRow : RecyclerListViewItem<Word>
        {
            /// <summary>
            /// A favoured rank of 0 falls back to the word's own rank, e.g. favoured 0 and rank 120
            /// give "#120".
            /// </summary>
            string GetRank(Word item)
            {
                var favouredRank = Words.GetFavouredRank(item);
                return "#" + (favouredRank == 0 ? item.Rank : favouredRank).ToString();
            }

            public async Task RowTapped()
            {
                // The word is captured before Refresh so the same word is both saved to recents
                // and opened in the definition peek.
                var itemClicked = Item.Value;
                Analytics.Record("Found", itemClicked?.Text);
                Item.Refresh();
                await AddToSearch(itemClicked, this);
                await Task.Delay(150);
                await UI.Pages.Definition.Peek(itemClicked);
            }

            string GetOtherForms(Word item)
            {
                if (item is null) return null;

                // Lists the other forms minus the headword, forms containing the current Keyword
                // first and shorter ones next, joined with commas and summarized to 40 characters.
                return item.AllForms.Except(item.Text)
                    .OrderByDescending(v => v.Contains(Keyword))
                    .ThenBy(v => v.Length)
                    .ToString(", ")
                    .Summarize(40);
            }

            Color GetColor(Word item)
            {
                var knowledge = UserSession.Knowledge.Of(item);

                // Mastered words use a theme-dependent colour, learning words violet, and all
                // other knowledge states turquoise.
                if (knowledge == WordKnowledge.Mastered)
                    return Session.IsDark ? SolveRioColors.Grey : SolveRioColors.Eggplant2;

                if (knowledge == WordKnowledge.Learning) return SolveRioColors.Violet;

                return SolveRioColors.Turquoise;
            }

            public static async Task AddToSearch(Word word, View view)
            {
                // Moves the word to the front by ID and keeps at most 7 entries, e.g. recents A,
                // B, C with B tapped become B, A, C.
                var words = GetRecentSearchWords().Except(x => x.ID == word.ID).ToList();
                words.Insert(0, word);
                words = words.Take(7).ToList();

                // Only texts are stored, pipe-joined; they are turned back into words by
                // ParseRecentSearches.
                UserSession.Current.RecentSearches = string.Join('|', words.Select(x => x.Text));

                await view.FindParent<SearchModule>().FillRecent();
            }

            public static async Task RemoveFromSearch(Word word, View view)
            {
                var words = GetRecentSearchWords().Except(x => x.ID == word.ID).ToList();

                UserSession.Current.RecentSearches = string.Join('|', words.Select(x => x.Text));

                // ReSearch rather than FillRecent, so visibility is recomputed, e.g. when the last
                // recent entry is removed.
                await view.FindParent<SearchModule>().ReSearch();
            }

            public static Word[] GetRecentSearchWords()
            {
                if (UserSession.Current.RecentSearches.IsEmpty()) return Array.Empty<Word>();

                // Both comma and pipe separators are read and the results merged; Distinct drops
                // words found by both.
                var commaSeparated = ParseRecentSearches(',');
                var pipeSeparated = ParseRecentSearches('|');

                return commaSeparated.Concat(pipeSeparated).Distinct().ToArray();
            }

            internal static Word[] ParseRecentSearches(char separator)
            {
                // Empty segments are kept by the split and then dropped, along with any text that
                // Words.ByText does not resolve, by ExceptNull.
                return UserSession.Current.RecentSearches
                    .Split(separator, StringSplitOptions.None)
                    .Select(Words.ByText)
                    .ExceptNull()
                    .ToArray();
            }
        }

        public partial class RecentSearchRow : RecyclerListViewItem<Word>
        {
            public async Task RowTapped()
            {
                // Unlike SearchRow, this opens the definition first and moves the word to the top
                // of recents afterwards.
                Analytics.Record("Found", Item.Value?.Text);
                await UI.Pages.Definition.Peek(Item.Value);
                Item.Refresh();
                await SearchRow.AddToSearch(Item.Value, this);
            }

            public async Task RemoveRecentTapped()
            {
                await SearchRow.RemoveFromSearch(Item.Value, this);
            }
        }
    }
}
