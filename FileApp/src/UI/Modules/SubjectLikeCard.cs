/*
 * A card showing a subject's picture, title, subtitle and like icon, optionally with a three-part
 * known/to-learn/uncertain progress bar. Initialization builds the layout and the tap handlers
 * once, then fills the text and the additional data, and repeats those two steps whenever
 * SubjectChanged fires. With EagerLoad set, the like icon is hidden and preloadable categories get
 * a progress bar. Details then load in the background, and for preloadable categories they replace
 * the subtitle. Tapping the card launches the subject, while tapping the like icon toggles the
 * liked state and redraws the icon.
 */
using Zebble;

namespace UI.Modules;

using Domain;
using Zebble;

internal class SubjectLikeCard : Canvas
{
    private Stack Container = new() { Id = nameof(Container) };

    private ImageView ImageView = new()
    {
        Id = nameof(ImageView),
        Stretch = Stretch.Fit,
        Alignment = Alignment.Right,
        Width = 60,
        Height = 80,
    };

    private Stack Titles = new() { Id = nameof(Titles) };

    private TextView Title = new()
    {
        Id = nameof(Title),
        Wrap = true,
        Height = 26
    };

    private TextView Subtitle = new()
    {
        Id = nameof(Subtitle),
        Wrap = true
    };

    private ImageView LikeIcon = new() { Id = nameof(LikeIcon) };
    readonly Row ProgressRow = new() { Id = nameof(ProgressRow) };
    readonly Canvas Known = new() { Id = nameof(Known) };
    readonly Canvas ToLearn = new() { Id = nameof(ToLearn) };
    readonly Canvas Uncover = new() { Id = nameof(Uncover) };

    protected readonly AsyncEvent SubjectChanged = new AsyncEvent();

    public bool IsLiked
    {
        get => Subject.IsLiked;
        // Setting goes through Personalization to like or neutralize the subject, and the getter
        // reads Subject.IsLiked back, so the value shown is the domain's.
        set => ChangeStatus(value);
    }

    /// <summary>
    /// Dark theme uses the white icon folder and light theme the black one.
    /// </summary>
    static string PlaceholderPath => $"images/icons/{(Domain.Session.IsDark ? "white" : "black")}/GeneralTopic.png";

    public Domain.Subject Subject { get; set; }
    public bool EagerLoad { get; set; }

    void ChangeStatus(bool isliked)
    {
        if (isliked)
            Domain.Personalization.LikeSubject(Subject);
        else
            Domain.Personalization.NeutralizeSubject(Subject);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await BuildUI();
        SetTextData();
        await SetAdditionalData();
        SubjectChanged.Handle(async () =>
        {
            SetTextData();
            await SetAdditionalData();
        });
    }

    void SetTextData()
    {
        Title.Text = Subject.ToString();

        Subtitle.Text = Subject.Info.OrEmpty().Trim();

        // For profession categories the subtitle is replaced by a name line followed by the word
        // count, formatted with group separators and the suffix " Words".
        if (Subject.ParentCategory.SingularName == CategoryType.Profession.ToString())
            Subtitle.Text(Subject.Name.Unless(Title.Text).WithSuffix("\n") + Subject.WordCount.ToString("N0") + " Words");
    }

    async Task SetAdditionalData()
    {
        if (Subject is null) return;

        // The progress row starts hidden on every refresh; only ConfigureProgressBar revives it.
        await ProgressRow.IgnoredAsync(true);

        // With EagerLoad the icon path is left unchanged because the icon is hidden below;
        // otherwise the icon path is refreshed for the current liked state and theme.
        if (EagerLoad)
        {
            if (Subject.ParentCategory.IsPreloadable)
                ConfigureProgressBar().RunInParallel();
        }
        else UpdateLikeIcon();

        SetSubjectPicture();
        await LikeIcon.IgnoredAsync(EagerLoad);
        // Runs in the background without being awaited; for non-preloadable categories it only
        // loads details and leaves the subtitle as set by SetTextData.
        ConfigureProgress(loadOnly: !Subject.ParentCategory.IsPreloadable).RunInParallel();
    }

    Task OnItemTapped(TouchEventArgs arg)
    {
        // A tap of the card only opens the topic; the like state is toggled from the like icon.
        return SubjectExtensions.Launch(Subject);
    }

    async Task BuildUI()
    {
        await Container.Direction(RepeatDirection.Horizontal);
        await ProgressRow.IgnoredAsync(true);
        await Titles.AddRange([Title, Subtitle, ProgressRow]);
        ImageView.FailedPlaceholderImagePath(PlaceholderPath);
        ImageView.IsLazyLoaded = true;

        await Container.AddRange([ImageView, Titles, LikeIcon]);
        await AddRange(Container);

        // The tap handlers are attached once here, so rebuilding data does not add handlers.
        this.On(x => x.Tapped, OnItemTapped);
        LikeIcon.On(x => x.Tapped, OnLiked);
    }

    async Task ConfigureProgress(bool loadOnly)
    {
        if (Subject is null) return;

        // Details are loaded before the loadOnly check, so both kinds of category get their
        // details populated.
        await Subject.LoadDetails();

        if (loadOnly) return;

        await UIWorkBatch.Run(async () =>
        {
            // Subject is a settable property, so it is checked again inside the batch, after the
            // details have loaded.
            if (Subject is null) return;

            Subtitle.Text((Subject.Details?.ToString()).OrEmpty());

            if (Subject.ParentCategory.SingularName == CategoryType.Profession.ToString())
                Subtitle.Text(Subject.Frequencies.Count + " Words");
        });
    }

    async Task ConfigureProgressBar()
    {
        // Details are loaded only when the word list is missing.
        if (Subject.WordsSense.Words == null) await Subject.LoadDetails();

        await UIWorkBatch.Run(async () =>
        {
            var showProgress = EagerLoad;

            if (Subject is null || Subject.WordsSense.Words.None())
                showProgress = false;

            if (showProgress && Subject.WordsSense is not null && Subject.WordsSense.Words.Any())
            {
                // The three segment widths come from the known, unknown and uncertain percentages
                // of the subject's words.
                Known.Css.Width = Subject.WordsSense.PercentKnown().Percent();
                ToLearn.Css.Width = Subject.WordsSense.PercentUnknown().Percent();
                Uncover.Css.Width = Subject.WordsSense.PercentUncertain().Percent();

                await ProgressRow.AddRange([Known, ToLearn, Uncover]);
                await ProgressRow.Revive();
            }
            else
            {
                // When no progress is shown the card takes the add-new CSS class.
                if (!showProgress) CssClass = "add-new";

                await ProgressRow.IgnoredAsync(true);
            }
        });
    }

    void UpdateLikeIcon() => LikeIcon.Path = GetLikeIconPath();

    void SetSubjectPicture() => ImageView.Path = Subject.GetImage().Or(PlaceholderPath);

    protected string GetLikeIconPath()
    {
        var mode = Domain.Session.IsDark ? "black" : "white";
        // A liked subject uses one filled heart whatever the theme; otherwise the theme's disabled
        // heart is used.
        if (IsLiked)
            return $"Images/Icons/heartFilled.png";

        return $"Images/Icons/{mode}/heartDisable.png";
    }

    void OnLiked()
    {
        // Writes through IsLiked to Personalization, then rereads that state to pick the icon.
        IsLiked = !IsLiked;
        UpdateLikeIcon();
    }
}
