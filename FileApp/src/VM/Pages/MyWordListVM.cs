/*
 * Shared view model, used by a full page and a pop-up, for creating or renaming a custom word list
 * and adding or removing its words. Configure must run first to set the list, the back action and
 * both modes. A new list first passes a Continue step that checks the name, then switches to
 * add-words mode. A query of at least two characters searches words, falling back to translations,
 * and each result row toggles membership and saves at once. Saving keeps the list on the user only
 * when it has words and refreshes a WordsList page on top of the stack.
 */
using Domain;
using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages;

class MyWordListVM : ViewModel
{
    public readonly TwoWayBindable<string> Name = new();
    public readonly Bindable<bool> PopupMode = new();
    public readonly Bindable<bool> AddWordsMode = new();
    public readonly Bindable<string> Query = new();
    const int MinQueryLength = 2;
    CustomWordList List;
    Func<Task> OnBack;

    /// <summary>
    /// Hidden while adding words or when the list has no name.
    /// </summary>
    public Bindable<bool> HideRemoveButton => AddWordsMode.Get(x => x || Name.Value == null);
    public Bindable<string> PageTitle => AddWordsMode.Get(x =>
    {
        var name = Name.Value;
        // Example: an empty name gives "Create new list" in either mode; the name Animals gives
        // "Edit list", or "Add to Animals" in add-words mode.
        if (name.IsEmpty()) return "Create new list";
        if (!x) return "Edit list";
        return $"Add to {name}";
    });

    public Bindable<bool> HasQuery => Query.Get(x => x.HasValue());
    /// <summary>
    /// "Continue" appears only for a new list outside popup mode, and TapSave chooses its step by
    /// comparing against this text.
    /// </summary>
    public Bindable<string> SaveText => PageTitle.Get(x => !PopupMode && string.Equals(x, "Create new list") ? "Continue" : "Save");

    BindableCollection<Word> SearchWords => Query.Get(x =>
    {
        // Example: a one-letter query yields no rows, while a two-letter query searches.
        if (x.OrEmpty().Length < MinQueryLength) return Array.Empty<Word>();

        var result = Words.Search(x, User.IsAdult);
        // Translations are searched only when the word search finds nothing.
        if (result.HasAny()) return result;

        return Translation.Search(x, User.IsAdult);
    });

    public CollectionViewModel<SearchRow> SearchItems => SearchWords.Get<Word, Word, SearchRow>(x => x);

    static User User => UserSession.Current;

    public void Configure(CustomWordList list, Func<Task> onBack,bool addWordsMode=false, bool popupMode = false)
    {
        List = list;
        OnBack = onBack;
        Name.Set(list.Name);
        Query.Set("");
        AddWordsMode.Set(addWordsMode);
        PopupMode.Set(popupMode);
    }

    public void TapClearQuery() => Query.Set(default(string));

    void DoSave()
    {
        List.Name = Name;
        List.WordsSense.Values.Where(UserSession.Knowledge.IsUncertain).Do(x => UserSession.Knowledge.AddToLearn(x));
        // The entry with this ID is dropped first, so a list emptied by toggling ends up removed
        // from the user.
        User.CustomSenseLists.RemoveWhere(x => x.ID == List.ID);

        if (List.WordsSense.Values.HasAny())
        {
            User.CustomSenseLists.Add(List);
        }

        if (ViewModel.Stack.Peek() is WordsList list)
        {
            list.List.Set(List);
            list.LastSearch.Set("");
        }
    }

    /// <summary>
    /// A name must be non-empty and not already used by another list.
    /// </summary>
    bool IsNameValid => Name.Value.HasValue() &&
        CustomWordListsOperator.IsUniqueName(Name.Value);

    void ContinueTapped()
    {
        if (!IsNameValid)
        {
            Dialogs.Alert("Name?", "Please provide a proper name for your word list.");
            return;
        }

        AddWordsMode.Set(true);
    }

    async Task SaveTapped()
    {
        // An empty list is refused here before DoSave runs.
        if (List.WordsSense.Values.None())
        {
            Dialogs.Alert("Empty Word List?", "Please add a word to your word list.");
            return;
        }

        DoSave();
        await OnBack();
        Dialogs.Toast("List updated.");
    }

    public async Task TapSave()
    {
        if (SaveText == "Continue") ContinueTapped();
        else await SaveTapped();
    }

    public async Task RemoveList()
    {
        if (!Dialogs.Confirm("Are you sure you want to remove this list?")) return;

        User.CustomSenseLists.Remove(List);

        if (this.IsFrom<MyInterests>()) await ViewModel.Back<MyInterests>();
        else if (this.IsFrom<DiscoverSelect>()) await DiscoverSelect.Launch();
        else await Home.Launch(PageTransition.None);
    }

    public class SearchRow : ViewModel<Word>
    {
        /// <summary>
        /// Static, so every row reads the one shared MyWordListVM.
        /// </summary>
        static MyWordListVM Parent = The<MyWordListVM>();

        public Bindable<string> Title => Source.Get(x => x.ToString());
        public Bindable<bool> IsContain => Source.Get(x => Parent.List.WordsSense.Values.Contains(x));
        public Bindable<string> ButtonTitle => IsContain.Get(x => x ? "- Added" : "+ Add");
        public Bindable<Color> ButtonColor => IsContain.Get<Color>(x => x ? SolveRioColors.Shade1 : SolveRioColors.Text3);
        public Bindable<Color> RankColor => Source.Get(x => UserSession.Knowledge.Of(x) switch
        {
            WordKnowledge.FirstTime => SolveRioColors.Violet,
            WordKnowledge.Knew => SolveRioColors.Eggplant2.OrIfDark(SolveRioColors.Light2),
            _ => SolveRioColors.Turquoise,
        });

        public Bindable<string> RankText => Source.Get(x => x.DefaultRankText());

        /// <summary>
        /// Lists the other forms, excluding the word's own text. Forms matching the query come
        /// first, then shorter forms. They are joined with commas and cut to 30 characters.
        /// </summary>
        public Bindable<string> OtherForms => Source.Get(Parent.Query.Value, x => x.AllForms.Except(x.Text).OrderByDescending(a => a.IsAnyOf(Parent.Query.Value)).ThenBy(v => v.Length).ToString(", ").Summarize(30));
        public Bindable<bool> NoOtherForms => OtherForms.Get(x => x.IsEmpty());

        public void TapAdd()
        {
            if (IsContain) Parent.List.Delete(Source.Value);
            else Parent.List.Add(Source.Value);

            // Saving on each toggle keeps the user's stored lists in step, and refreshing Query
            // re-runs the search so row labels update.
            Parent.DoSave();
            Parent.Query.Refresh();
        }
    }
}
