/*
 * Reruns a word search whenever Query changes and decides whether the results, the recent list or
 * a hint is visible. Recent searches are stored on the user as word texts and read back by
 * resolving each text to a word. Opening a word moves it to the front of that list and shows its
 * definition. SearchItem and RecentItem reach the page through The<Search>() to open or remove
 * words.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Searches words by text (or else by translation) as the query changes, and keeps the last
    /// seven words looked up as recent searches.
    /// </summary>
    class Search : FullScreen
    {
        public readonly Bindable<string> Query = new();
        public Bindable<bool> HasQuery => Query.Get(x => x.HasValue());

        public readonly CollectionViewModel<SearchItem> SearchItems = new();
        public readonly CollectionViewModel<RecentItem> RecentItems = new();

        public readonly Bindable<bool> HideSearch = new(true);
        public readonly Bindable<bool> HideRecent = new(true);
        public readonly Bindable<bool> HideHints = new(true);
        public readonly Bindable<string> Hints = new();

        static User User => UserSession.Current;

        /// <summary>
        /// Every change to Query, including clearing it, rebuilds both lists and the visibility
        /// flags.
        /// </summary>
        public Search() => Query.Changed += Refresh;

        public static Task Launch() => Forward<Search>(x =>
        {
            // Refresh is called directly after clearing, so the page opens with the stored recent
            // searches shown.
            x.Query.Set("");
            x.Refresh();
        });

        public void TapClearQuery() => Query.Set("");

        public void TapClear()
        {
            // Clears the stored list; the refresh then shows the empty state if the query is also
            // empty.
            User.RecentSearches = "";
            Refresh();
        }

        void Refresh()
        {
            var keyword = Query.Value.TrimOrEmpty();

            // Fewer than two characters never searches; translations are searched only when no
            // word matches.
            var items = Array.Empty<Word>();
            if (keyword.Length >= 2)
            {
                // Example: "xq" that matches no word by text is searched again among translations,
                // while "a" searches nothing and gets the "Min 2 characters…" hint.
                items = keyword.SafeSearch();
                if (items.None()) items = keyword.SafeSearchInTranslation();
            }

            var recent = GetRecentSearchWords();
            SearchItems.Replace(items);
            RecentItems.Replace(recent);

            // Exactly one of the three shows: the empty state, the recent list or the results.
            var showEmpty = (recent.None() && keyword.IsEmpty()) || (keyword.HasValue() && (keyword.Length == 1 || items.None()));
            // Recent searches show only when there are no results. With an empty query and at
            // least one recent word, showEmpty is false and the recent list appears.
            var showRecent = recent.Any() && !showEmpty && items.None();
            var showSearch = items.Any() && !showRecent && !showEmpty;

            // Hints only shows when showEmpty is true. For "cat" with results, "Not Found" is set
            // but stays hidden.
            if (keyword.IsEmpty()) Hints.Set("");
            else if (keyword.Length == 1) Hints.Set("Min 2 characters…");
            else Hints.Set("Not Found");

            HideSearch.Set(!showSearch);
            HideRecent.Set(!showRecent);
            HideHints.Set(!showEmpty);
        }

        /// <summary>
        /// Stored joined by '|'; older values joined by ',' still load.
        /// </summary>
        static Word[] GetRecentSearchWords()
        {
            if (User.RecentSearches.IsEmpty()) return Array.Empty<Word>();

            // Texts that no longer resolve to a word are dropped and repeats removed, so the list
            // can come back shorter than what is stored.
            return User.RecentSearches.Split(',', '|')
                .Select(Words.ByText)
                .ExceptNull()
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// Moves the word to the front without duplicates and keeps at most seven.
        /// </summary>
        void AddToRecent(Word word)
        {
            // Example: stored A|B|C and opening B gives B|A|C. An eighth distinct word pushes the
            // oldest off the end.
            var words = GetRecentSearchWords().Except(x => x.ID == word.ID).ToList();
            words.Insert(0, word);
            User.RecentSearches = string.Join('|', words.Take(7).Select(x => x.Text));
            Refresh();
        }

        void RemoveFromRecent(Word word)
        {
            var words = GetRecentSearchWords().Except(x => x.ID == word.ID);
            // No cap is needed here, since removing never makes the list longer.
            User.RecentSearches = string.Join('|', words.Select(x => x.Text));
            Refresh();
        }

        async Task Open(Word word)
        {
            // A null source is ignored. Otherwise the lookup is recorded, added to recent, and the
            // definition popup opened.
            if (word == null) return;
            Analytics.Record("Found", word.Text);
            AddToRecent(word);
            await DefinitionPopUp.Launch(word);
        }

        public class SearchItem : ViewModel<Word>
        {
            static Search Parent => The<Search>();

            public Bindable<string> Title => Source.Get(x => x?.Text);

            /// <summary>
            /// Forms containing the query sort first, then the shortest; cut to 40 characters.
            /// </summary>
            public Bindable<string> OtherForms => Source.Get(x => x?.AllForms.Except(x.Text)
                .OrderByDescending(v => v.Contains(Parent.Query.Value.TrimOrEmpty()))
                .ThenBy(v => v.Length)
                .ToString(", ")
                .Summarize(40));

            public Bindable<bool> NoOtherForms => OtherForms.Get(x => x.IsEmpty());

            /// <summary>
            /// A favoured rank of zero falls back to the word's own rank, so rank 120 with no
            /// favoured rank shows "#120".
            /// </summary>
            public Bindable<string> RankText => Source.Get(x =>
            {
                if (x is null) return null;
                var favouredRank = Words.GetFavouredRank(x);
                return "#" + (favouredRank == 0 ? x.Rank : favouredRank);
            });

            public Bindable<Color> RankColor => Source.Get(x =>
            {
                var knowledge = UserSession.Knowledge.Of(x);
                // Mastered words use grey in dark mode and eggplant otherwise. Learning words are
                // violet, and any other state is turquoise.
                if (knowledge == WordKnowledge.Mastered) return Session.IsDark ? SolveRioColors.Grey : SolveRioColors.Eggplant2;
                if (knowledge == WordKnowledge.Learning) return SolveRioColors.Violet;
                return SolveRioColors.Turquoise;
            });

            public Task TapAdd() => Parent.Open(Source.Value);
        }

        public class RecentItem : ViewModel<Word>
        {
            static Search Parent => The<Search>();

            public Bindable<string> Title => Source.Get(x => x?.Text);

            public Task TapAdd() => Parent.Open(Source.Value);

            public void TapRemove() => Parent.RemoveFromRecent(Source.Value);
        }
    }
}
