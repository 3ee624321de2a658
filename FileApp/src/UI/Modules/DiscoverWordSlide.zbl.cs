/*
 * A carousel slide that shows one Word in a WordPreview. When the user answers, it records three
 * analytics events and raises the static SlideAnswered event with whether the word is already in
 * the user's knowledge.
 */
using Zebble.Plugin;
using Domain;
namespace UI.Modules;


partial class DiscoverWordSlide : RecyclerCarouselSlide<Word>
{
    static readonly AnalyticsScope DiscoverScope = new("Learn", "Discover");
    static readonly AnalyticsScope OnboardingScope = new("Onboarding");

    public static readonly AsyncEvent<bool> SlideAnswered = new();

    public readonly WordPreview WordPreviewComponent = new();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        ClipChildren = false;
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // The binding keeps the preview's item in step with the slide's item whenever the recycler
        // reuses the slide.
        WordPreviewComponent.Id("Preview").Item.Bind(Item, x => x);
        WordPreviewComponent.Answered.Handle(OnAnswered);
        await Add(WordPreviewComponent);
    }

    async Task OnAnswered()
    {
        // The answer's outcome is taken from the user's stored knowledge rather than from anything
        // the preview's Answered event passes.
        var knew = UserSession.Knowledge.Includes(Item.Value);

        Analytics.Record("Knew".OnlyWhen(knew).Or("Learn"), Item.Value?.Text);
        Analytics.Record(DiscoverScope, "Word Discovered", new { Item.Value?.Rank, status = "already knew".OnlyWhen(knew).Or("should learn") }, false, true);
        Analytics.Record(OnboardingScope, "Knew".OnlyWhen(knew).Or("Learn"), null, true, true);

        // This event is static, so every subscriber hears answers from every slide instance.
        await SlideAnswered.Raise(knew);
    }
}
