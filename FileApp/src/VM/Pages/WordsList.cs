/*
 * Shows one word list as rows, filtered by a search prefix and ordered by the chosen sort, and
 * lets the user open, pronounce, remove, add, import, share or re-sort words. List is the single
 * source: Learnings is derived from it, and the constructor makes List refresh when the sort or
 * the search changes, so that the derivation runs again. Each Item row finds its page through
 * The<WordsList>(), reads RemoveMode, ShowLearningStory and CurrentWord from it, and changes List
 * through it. The decision callbacks rebuild the list's words, taking them from the user's
 * knowledge when the list is one of the built-in lists.
 */
using Domain;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static UI.Pages.DefinitionPopUp;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;
using ItemDto = VM.Components.ContextMenu.ItemDto;

namespace VM.Pages
{
    class WordsList : FullScreen, IDecisionHostPage
    {
        /// <summary>
        /// Builds the visible rows from List alone. It turns each entry of WordsSense into a
        /// WordSense, sorts by SelectedSortType, and then keeps the words whose text starts with
        /// the search. For example, with LowestRank and the query "ca", the words "cat" (rank 5),
        /// "car" (rank 2) and "dog" (rank 9) give "car" then "cat". A null list gives no rows.
        /// </summary>
        BindableCollection<Domain.WordSense> Learnings => List.Get<Domain.CustomWordList, Domain.WordSense>(x =>
        {
            if (x is null) return Array.Empty<Domain.WordSense>();

            var all = x.WordsSense.Select(a => new Domain.WordSense { Word = a.Value, ID = a.Key }).ToArray();
            var query = LastSearch.Value;

            // Any other sort value keeps the dictionary's own order.
            all = SelectedSortType.Value switch
            {
                WordsListFilterPopUp.SortTypes.Alphabetic => all.OrderBy(e => e.Word.Text).ToArray(),
                WordsListFilterPopUp.SortTypes.HighestRank => all.OrderByDescending(f => f.Word.Rank).ToArray(),
                WordsListFilterPopUp.SortTypes.LowestRank => all.OrderBy(g => g.Word.Rank).ToArray(),
                _ => all
            };

            // With an empty search, every sorted word is shown.
            if (query.IsEmpty()) return all;
            return all.Where(w => w.Word.Text.StartsWith(query, false));
        });

        /// <summary>
        /// Each WordSense becomes one Item row as it is.
        /// </summary>
        public CollectionViewModel<Item> Items => Learnings.Get<Domain.WordSense, Domain.WordSense, Item>(x => x);

        /// <summary>
        /// A null list counts as not default.
        /// </summary>
        Bindable<bool> IsDefault => List.Get(x => x?.IsDefault() ?? false);

        static Domain.User User => Domain.UserSession.Current;

        public readonly Bindable<Domain.CustomWordList> List = new();
        public readonly Bindable<string> SelectedView = new();
        public readonly Bindable<bool> ShowLearningStory = new(false);
        Bindable<bool> Editable = new();
        /// <summary>
        /// This starts at LowestRank, so a new page lists the lowest-ranked words first.
        /// </summary>
        readonly Bindable<WordsListFilterPopUp.SortTypes> SelectedSortType = new(WordsListFilterPopUp.SortTypes.LowestRank);
        public readonly Bindable<string> LastSearch = new();
        public readonly Bindable<bool> RemoveMode = new();
        public readonly Bindable<Domain.Word> CurrentWord = new();

        public WordsList()
        {
            // Learnings depends only on List. List is refreshed here when the sort or the search
            // changes, so the rows are rebuilt.
            List.RefreshOn(SelectedSortType);
            List.RefreshOn(LastSearch);
        }

        /// <summary>
        /// A plain WordList is converted to a custom list and opened read-only.
        /// </summary>
        public static Task Launch(Domain.WordList list, bool showLearningStory = false) =>
            Launch(list.ToCustomList(), showLearningStory, editable: false);

        public static Task LaunchBySubject(Domain.Subject subject) =>
            Launch(new Domain.WordList(subject.Name, subject.GetWords(), null));

        public static Task LaunchByCustomList(Domain.CustomWordList customWordList) =>
            Launch(customWordList, showLearningStory: false, editable: true);

        public static Task LaunchByUserLearning(Domain.WordList list) => Launch(list, showLearningStory: true);

        /// <summary>
        /// Each launch clears the search and turns remove mode off, so the new list starts
        /// unfiltered.
        /// </summary>
        static Task Launch(Domain.CustomWordList customList, bool showLearningStory = false, bool editable = false) =>
            Forward<WordsList>(x =>
            {
                x.List.Set(customList);
                x.LastSearch.Set("");
                x.RemoveMode.Set(false);
                x.ShowLearningStory.Set(showLearningStory);
                x.Editable.Set(editable);
            });

        public void SelectWord(Domain.Word word)
        {
            // The change check runs before Set. Selecting the word that is already current does
            // not trigger auto-pronounce.
            var changed = CurrentWord != word;
            CurrentWord.Set(word);
            if (!changed) return;

            // Audio plays in the background only when the user has auto-pronounce turned on.
            if (User.AutoPronounce)
                Domain.AudioContext.Play(CurrentWord.Value).RunInParallel();
        }

        /// <summary>
        /// An Item calls this after it deletes the whole list, to leave the page.
        /// </summary>
        void WholeListRemoved() => Back();

        /// <summary>
        /// Editable lists get Add and Import, Remove only when they have words, and Edit and Share
        /// only when they are not the default list. Read-only lists always get Sort, while editable
        /// lists get it only when they have words. For example, an empty editable list that is not
        /// the default shows Add, Import, Edit and Share.
        /// </summary>
        public void TapContextMenu(Point position)
        {
            var items = new List<ItemDto>();
            // A null list or a null WordsSense counts as having no words.
            var hasWords = List.Value?.WordsSense?.Values.HasAny() ?? false;

            if (Editable)
            {
                items.AddRange(new[]
                {
                    new ItemDto("Add Words", "plus2", TapAddWords, false),
                    new ItemDto("Import Words", "download", TapImportWords, false)
                });

                if (hasWords)
                    items.Add(new ItemDto("Remove Words", "x", () =>
                    {
                        ToggleRemoveMode();
                        return Task.CompletedTask;
                    }, true));

                if (IsDefault == false)
                {
                    items.Add(new ItemDto("Edit List", "clipboard", TapEditList, true));
                    items.Add(new ItemDto("Share List", "share2", ShareList, true));
                }
            }

            if (hasWords || Editable == false)
                items.Add(new ItemDto("Sort", "sort", TapSort, false));

            The<VM.Components.ContextMenu>().Open(position, items.ToArray());
        }

        async Task ShareList()
        {
            // Users on the basic plan get the upgrade prompt instead of the share sheet.
            if (BillingContext.Current.IsBasic())
            {
                await ShowProPopUp();
            }
            else
            {
                // Spaces in the list ID are escaped as %20 before the web link is built, and the
                // share sheet is opened on the UI thread.
                await Thread.UI.Run(() => Device.Sharing.Share("Share List " + List.Value.Name + "\n " +
                    SolveRio.UrlDiscovery.GetWebSiteCustomListUrl(Domain.UserSession.Current.UserId, List.Value.ID.Replace(" ", "%20"))));
            }
        }

        public static async Task ShowProPopUp()
        {
            // Choosing "Not now" returns before the waiting indicator appears. Choosing "See
            // Plans" shows the indicator and starts the purchase.
            if (!await Zebble.Dialogs.Current.Decide<bool>("", "Get Pro to share your word lists with friends.", new("Not now", false), new("See Plans", true)))
                return;

            Dialogs.ShowWaiting(true);
            await Domain.Feature.CustomLists.Buy();
        }

        public static async Task ShowDuplicateListPopUp()
        {
            await Zebble.Dialogs.Current.Toast("“You have already added this word list“");
        }

        Task TapAddWords() => MyWordList.Launch(List.Value, true);

        Task TapImportWords() => ImportMyWordList.Launch(List.Value);

        Task TapEditList() => MyWordList.Launch(List.Value, false);

        public void ToggleRemoveMode() => RemoveMode.Set(RemoveMode == false);

        public async Task TapSort()
        {
            // This waits for the popup's chosen order, or the current order if it is closed
            // without a choice. Setting it then refreshes List through the constructor's wiring.
            SelectedSortType.Set(await WordsListFilterPopUp.Launch(SelectedSortType.Value));
        }

        void OnDecided(Domain.Word word)
        {
            // For lists named "Learning", "Known" or "Not started", the words are read again from
            // the user's knowledge, so a word the user has just decided on moves between them. Any
            // other list keeps its own words.
            IEnumerable<Domain.Word> words = List.Value.Name switch
            {
                "Learning" => Domain.Knowledge.StartedLearning(null).Select(x => x.Word),
                "Known" => Domain.UserSession.Current.Known.Words(null),
                "Not started" => Domain.Knowledge.StartLater().Select(x => x.Word),
                _ => List.Value.WordsSense.Values
            };

            // Re-keys by each word's primary sense, so a list that held several senses of one word
            // keeps one entry. When words share a primary sense ID, the first one is kept.
            List.Value.WordsSense = words.GroupBy(x => x.PrimarySenseId).ToDictionary(g => g.Key, g => g.First());
            // Setting LastSearch also refreshes List, so the rows are rebuilt after the words are
            // re-keyed.
            LastSearch.Set("");
        }

        public Task AlreadyKnewTapped(Domain.Word word)
        {
            OnDecided(word);
            return Task.CompletedTask;
        }

        public Task ShouldLearnTapped(Domain.Word word)
        {
            OnDecided(word);
            return Task.CompletedTask;
        }

        public Task Continue(Domain.Word word) => Task.CompletedTask;

        public async Task LearnNow(Domain.Word word)
        {
            // Words that are already in the user's knowledge skip the learning flow.
            if (Domain.UserSession.Knowledge.Includes(word)) return;

            await NewLearn.Launch(word, false);
            // This runs after the learning flow returns, so the built-in lists show the word's new
            // state.
            OnDecided(word);
        }

        /// <summary>
        /// One row of the list, built from a WordSense.
        /// </summary>
        public class Item : ViewModel<Domain.WordSense>
        {
            /// <summary>
            /// This resolves the page instance each time it is read.
            /// </summary>
            static WordsList Parent => The<WordsList>();

            /// <summary>
            /// Takes the definition of the sense matching this row, cut to 60 characters. It blocks
            /// on Result (the loading runs on the pool, so it never waits for the blocked UI thread),
            /// and First throws if no sense has that ID.
            /// </summary>
            public Bindable<string> PrimaryMeaning => Source.Get(x => Thread.Pool.Run(() => x.Word.Content()
               .Get(a => a.Senses.First(y => y.ID == x.ID).Definition)).Result.ToString().Summarize(60));

            public Bindable<Domain.Word> Word => Source.Get(x => x.Word);
            public Bindable<string> SenseId => Source.Get(x => x.ID);
            public Bindable<string> Title => Source.Get(x => x.Word.Text.ToString());
            public Bindable<string> ImageUrl => Source.Get(x => x.GetAiImageUrl());
            public Bindable<Color> BackgroundColor => Source.Get(x => x.Word.KnowledgeColor());
            public Bindable<Color> TextColor => Source.Get(x => x.Word.KnowledgeTextColor());
            /// <summary>
            /// Rows mirror the page's remove mode, so all remove controls show or hide together.
            /// </summary>
            public Bindable<bool> RemoveMode => Parent.RemoveMode.Get(x => x);
            /// <summary>
            /// The story indicator needs two things: a word that was ever learnt, and a page
            /// launched with showLearningStory.
            /// </summary>
            public Bindable<bool> ShowLearningStory => Source.Get(x => x.Word.Learning().EverLearnt() && Parent.ShowLearningStory);

            /// <summary>
            /// Values derived from Source, such as the colours, are recomputed whenever the page's
            /// CurrentWord changes.
            /// </summary>
            public Item() => Source.RefreshOn(Parent.CurrentWord);

            public async Task Tap()
            {
                // Nothing happens unless the popup returns true. When it does, the row refreshes
                // and its word becomes current, which may pronounce it.
                if (!await DefinitionPopUp.Launch(Source.Value.Word)) return;

                Source.Refresh();
                Parent.SelectWord(Source.Value.Word);
            }

            public void TapRemove()
            {
                if (Word is null) return;
                // Removing the last sense of a list that is not the default offers to delete the
                // whole list. Default lists only lose the word, so this method never removes them.
                if (Parent.List.Value.IsLastSense(SenseId) && !Parent.List.Value.IsDefault()) RemoveWholeList();
                else RemoveSingleWord();
            }

            void RemoveWholeList()
            {
                // The list is removed only when the user answers Yes.
                if (!Dialogs.Decide<bool>("Remove List", "Do you want to remove the list?", new("No", false), new("Yes", true)))
                    return;

                User.CustomSenseLists.Remove(Parent.List.Value);
                Parent.WholeListRemoved();

                // Categories reload in the background once the list is gone.
                Domain.Category.LoadCategories().RunInParallel();
            }
            void RemoveSingleWord()
            {
                Parent.List.Value.Delete(SenseId);
                // The refresh makes Learnings rebuild without the deleted sense.
                Parent.List.Refresh();
            }

            public async Task TapLearning()
            {
                // Shows the word's generated learning story in an alert.
                Dialogs.Alert(Word.ToString(), Word.Value.Learning().GenerateLearningStory());
            }
        }
    }
}
