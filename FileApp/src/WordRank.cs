/*
 * Shows a floating rank badge at the top center for a word. Setting Word feeds a bindable from
 * which the rank text, ordinal and lowercase type are derived. Tapping opens an alert that
 * explains the ranking using those derived values.
 */
using Domain;
class WordRank : Floating
{
    Bindable<string> ItemType => Item.Get(x => x?.Type.ToString().ToLower());
    Bindable<string> RankText => Item.Get(x => x?.DefaultRankText());
    Bindable<string> RankOrdinal => Item.Get(x => Words.GetFavouredRank(x).ToOrdinal());

    readonly Regular Rank = new Regular().Width(Length.AutoStrategy.Content).TextColor(SolveRioColors.White).Xs();
    readonly Bindable<Word> Item = new Bindable<Word>();
    public Word Word { set => Item.Set(value); }

    public WordRank()
    {
        this.TopCenter().Padding(vertical: 3.75f, horizontal: 7.5f).BorderRadius(bottom: 7.5f)
            .BackgroundColor(SolveRioColors.Violet.OrIfDark(SolveRioColors.Dark5)).On(x => x.Tapped, Tap);

        // The label text follows RankText, so it updates whenever a new word is set.
        Rank.Bind(x => x.Text, () => RankText);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(Rank, handleControlEvents: false);
    }

    Task Tap() => Dialogs.Current.Alert($"Ranked {RankText}", $"'{Item}' is the {RankOrdinal} most important English {ItemType} for you. " +
            $"This is calculated based on how frequently people use '{Item}' in general, and also in the domain of your selected professions.");
}
