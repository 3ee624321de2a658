/*
 * A card for one word list, driven by a bindable view model: a centered icon, the list name and an
 * optional three-part progress bar. Initialization builds the layout, subscribes to view model
 * changes and applies the current value; Dispose unsubscribes. Each apply rebinds the tap handler,
 * sets the fake, subject-card and active CSS states and the title, and hides the progress row. It
 * then fills in progress in a background UI batch. The icon is set after rendering and again one
 * frame after each change.
 */
using Zebble;

namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Zebble;

class WordListCard : Stack
{
    readonly TextView CardTitle = new TextView { Id = nameof(CardTitle) };
    readonly Row ProgressRow = new Row { Id = nameof(ProgressRow) };
    readonly Canvas Known = new Canvas { Id = nameof(Known) };
    readonly Canvas ToLearn = new Canvas { Id = nameof(ToLearn) };
    readonly Canvas Uncover = new Canvas { Id = nameof(Uncover) };
    readonly ImageView ImageView = new ImageView();
    readonly Center CenterImage = new Center();

    public Bindable<WordListCardVM> WordListVM { get; set; }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await BuildUI();
        WordListVM.Changed += WordList_Changed;
        await SetData();
    }

    public override void Dispose()
    {
        WordListVM.Changed -= WordList_Changed;
        base.Dispose();
    }

    /// <summary>
    /// This is an async void handler, so any exception is caught and dropped here rather than left
    /// to escape the event.
    /// </summary>
    private async void WordList_Changed()
    {
        try
        {
            await SetData();
            await Task.Delay(Animation.OneFrame);

            SetImage();
        }
        catch { }
    }

    async Task SetData()
    {
        if (WordListVM.Value?.WordList is null) return;

        // Clearing first leaves only the current view model's tap handler after each rebind.
        Tapped.ClearHandlers();
        this.On(x => x.Tapped, WordListVM.Value.OnTapped);

        await SetPseudoCssState("fake", WordListVM.Value.IsFake);

        // Range lists wrap, with each space turned into a line break, so a three-word name shows
        // one word per line.
        if (WordListVM.Value.WordList is RangeWordList)
        {
            CardTitle.Wrap = true;
            CardTitle.Text(WordListVM.Value.WordList.Name.Replace(" ", Environment.NewLine));
        }
        else
        {
            await SetPseudoCssState("subject-card", WordListVM.Value.StyleAsSubject);
            CardTitle.Wrap = false;
            CardTitle.Text(WordListVM.Value.WordList.Name);
        }

        // Stays hidden until the background progress pass decides to show it.
        ProgressRow.Visible = false;
        await SetPseudoCssState("active", WordListVM.Value.IsSelected);

        ConfigureProgress().RunInParallel();
    }

    async Task BuildUI()
    {
        ProgressRow.ClipChildren = true;
        ImageView.Stretch(Stretch.Fit).Alignment(Alignment.Right);
        await CenterImage.Add(ImageView);
        await AddRange([CenterImage, CardTitle, ProgressRow]);
    }

    Task ConfigureProgress()
    {
        return UIWorkBatch.Run(async () =>
        {
            // Knowledge-range lists hide the centered image and take the word-range CSS state.
            var isWordRange = WordListVM.Value.WordList.Reference is KnowledgeRange;

            await CenterImage.IgnoredAsync(isWordRange);
            await SetPseudoCssState("word-range", isWordRange);

            // Only a Subject reference can have its details loaded here.
            if (WordListVM.Value.WordList.Words is null)
            {
                Subject subject = WordListVM.Value.WordList.Reference as Subject;
                if (subject is not null) await subject.LoadDetails();
            }

            // Turning ShowProgress off changes the view model itself, so progress stays off on
            // later applies of the same value.
            if (WordListVM.Value.WordList is null || WordListVM.Value.WordList.Words.None())
                WordListVM.Value.ShowProgress = false;


            if (WordListVM.Value.ShowProgress && WordListVM.Value.WordList is not null && WordListVM.Value.WordList.Words.Any())
            {
                Known.Css.Width = WordListVM.Value.WordList.PercentKnown().Percent();
                ToLearn.Css.Width = WordListVM.Value.WordList.PercentUnknown().Percent();
                Uncover.Css.Width = WordListVM.Value.WordList.PercentUncertain().Percent();

                // The segments are added only once, detected by Known not yet having a parent;
                // later runs only update widths and visibility.
                if (Known.Parent is null) await ProgressRow.AddRange([Known, ToLearn, Uncover]);
                ProgressRow.Visible = true;
            }
            else
            {
                ProgressRow.Visible = false;
            }
        });
    }

    void SetImage()
    {
        if (WordListVM.Value?.WordList is null) return;
        // An empty IconUrl leaves whatever image was set before.
        if (WordListVM.Value.WordList.IconUrl.HasValue())
            ImageView.Path(WordListVM.Value.WordList.IconUrl);
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();

        SetImage();
    }
}
