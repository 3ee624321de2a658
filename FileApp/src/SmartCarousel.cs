/*
 * Base for recycler carousels that centre their slides, hide bullets by default and let a subclass
 * choose one height strategy, which is applied to the carousel, its slide container and each added
 * slide. Slide width is the carousel width minus SlideGap times SlideWidthCoefficient, recomputed
 * whenever the width changes, and each slide gets padding of half the gap. When bullets are turned
 * on, pre-render resizes them and recolours the current one on each slide change.
 */
using Zebble;
using Zebble.Plugin;
using Olive;
using Domain;
using System.Threading.Tasks;

internal abstract class SmartCarousel<TSource, TSlideTemplate> : RecyclerCarousel<TSource, TSlideTemplate>
    where TSource : class where TSlideTemplate : View, IRecyclerCarouselSlide<TSource>, new()
{
    protected abstract Length.AutoStrategy HeightStrategy { get; }

    public float SlideGap { private get; set; }
    public float BulletsMarginBottom { get; set; }
    public float SlideWidthCoefficient { get; set; } = 2f;

    public SmartCarousel()
    {
        // HeightStrategy is read here, before subclass constructors run, so overrides must not
        // depend on subclass state.
        this.Height(HeightStrategy)
           .Set(x => x.ShowBullets = false)
           .Set(x => x.CenterAligned = true);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        SlidesContainer.ChildAdded.Handle(OnSlideAdded);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        SlidesContainer.Height(HeightStrategy);
        Width.Changed.Handle(SetSlideWidth);
        SetSlideWidth();

        if (ShowBullets)
            AdjustBulletCallbacks();
    }

    void AdjustBulletCallbacks()
    {
        BulletsContainer.Size(Length.AutoStrategy.Content).CenterHorizontally().Margin(bottom: BulletsMarginBottom);
        var bullets = BulletsContainer.CurrentChildren<Bullet>();
        bullets.Do(x => x.Size(12).Margin(right: 5));

        // The bullet at CurrentSlideIndex is turquoise and all others are shaded.
        void HighlightCurrentBullet() => bullets.Do((x, idx) => x.BackgroundColor(CurrentSlideIndex == idx ? SolveRioColors.Turquoise : SolveRioColors.Shade1));

        SlideChanged.Handle(HighlightCurrentBullet);
        HighlightCurrentBullet();
    }

    void OnSlideAdded(View slide) => slide.Height(HeightStrategy).Padding(SlideGap / 2);

    /// <summary>
    /// With width 400, SlideGap 20 and coefficient 2, slides are 360 wide, and the padding of 10
    /// that OnSlideAdded gives each slide comes off that.
    /// </summary>
    void SetSlideWidth() => SlideWidth = ActualWidth - SlideGap * SlideWidthCoefficient;
    public override void Dispose()
    {
        Width.Changed.RemoveActionHandler(SetSlideWidth);
        SlidesContainer.ChildAdded.RemoveHandler(OnSlideAdded);
        base.Dispose();
    }
}
