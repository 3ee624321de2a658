// Stand-in for the carousel plug-ins (Zebble.Plugin.Carousel, RecyclerCarousel, RecyclerCarouselSlide): slides side
// by side in a real view tree, one of them current; a swipe (or Next/Previous) moves to the next or previous one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Zebble.Plugin
{
    public partial class Carousel : Stack
    {
        /// <summary>The box of one slide.</summary>
        public partial class Slide : Stack { }

        /// <summary>The dot of one slide under the slides.</summary>
        public partial class Bullet : Canvas { }

        int currentSlideIndex;

        public readonly Stack SlidesContainer = new() { Id = "SlidesContainer", Direction = RepeatDirection.Horizontal };
        public readonly Stack BulletsContainer = new() { Id = "BulletsContainer", Direction = RepeatDirection.Horizontal };

        public readonly AsyncEvent SlideChanging = new();
        public readonly AsyncEvent SlideChanged = new();

        public bool ShowBullets { get; set; } = true;
        public bool CenterAligned { get; set; } = true;
        public bool EnableZooming { get; set; }

        /// <summary>The width of each slide; by default the carousel's own width.</summary>
        public float? SlideWidth { get; set; }

        public Carousel()
        {
            Swiped.Handle(args => args.Direction == Zebble.Direction.Left ? Next() : args.Direction == Zebble.Direction.Right ? Previous() : Task.CompletedTask);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            if (SlidesContainer.parent != this) await Add(SlidesContainer);
            if (ShowBullets && BulletsContainer.parent != this) await Add(BulletsContainer);
        }

        /// <summary>The slides, in order.</summary>
        public IEnumerable<View> Slides => SlidesContainer.CurrentChildren;

        public int CurrentSlideIndex
        {
            get => currentSlideIndex;
            set
            {
                currentSlideIndex = Math.Max(0, value);
                var index = 0;
                foreach (var slide in SlidesContainer.CurrentChildren) slide.Visible = index++ == currentSlideIndex;
            }
        }

        public virtual async Task<Slide> AddSlide(View content)
        {
            var slide = content as Slide ?? new Slide();
            if (slide != content) await slide.Add(content);
            // Only the current slide is shown; the others wait beside it.
            slide.Visible = SlidesContainer.CurrentChildren.Count() == CurrentSlideIndex;
            await SlidesContainer.Add(slide);
            if (ShowBullets) await BulletsContainer.Add(new Bullet());
            return slide;
        }

        public Task Next(bool animate = true) => ShowSlide(CurrentSlideIndex + 1);

        public Task Previous(bool animate = true) => ShowSlide(CurrentSlideIndex - 1);

        /// <summary>Makes the slide at the index the current one (when there is such a slide).</summary>
        public virtual async Task ShowSlide(int index)
        {
            if (index < 0 || index >= CountSlides() || index == CurrentSlideIndex) return;
            await SlideChanging.Raise();
            CurrentSlideIndex = index;
            await PrepareSlide(index);
            await SlideChanged.Raise();
        }

        protected virtual int CountSlides() => Slides.Count();

        protected virtual Task PrepareSlide(int index) => Task.CompletedTask;
    }

    /// <summary>A slide that shows one item of a recycler carousel.</summary>
    public interface IRecyclerCarouselSlide<TSource>
    {
        Bindable<TSource> Item { get; }
    }

    public partial class RecyclerCarouselSlide<TSource> : Stack, IRecyclerCarouselSlide<TSource>
    {
        public Bindable<TSource> Item { get; } = new();
    }

    /// <summary>A carousel with one slide per item of its data source, built from the item's template type.</summary>
    public partial class RecyclerCarousel<TSource> : Carousel
    {
        List<TSource> dataSource = new();

        public IEnumerable<TSource> DataSource
        {
            get => dataSource;
            set => dataSource = value?.ToList() ?? new();
        }

        /// <summary>The type of the slide template for an item of the given type.</summary>
        protected virtual Type GetTemplateType(Type objectType) =>
            throw new InvalidOperationException(GetType().Name + " gives no slide template for " + objectType.Name);

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Render();
        }

        /// <summary>Shows the items instead of the current ones, from the first.</summary>
        public async Task UpdateDataSource(IEnumerable<TSource> source)
        {
            DataSource = source;
            CurrentSlideIndex = 0;
            if (IsInitialized) await Render();
        }

        async Task Render()
        {
            await SlidesContainer.ClearChildren();
            await BulletsContainer.ClearChildren();
            foreach (var item in dataSource.ToArray()) await AddSlide(CreateTemplate(item));
        }

        View CreateTemplate(TSource item)
        {
            var type = GetTemplateType(item?.GetType() ?? typeof(TSource));
            var result = (View)Activator.CreateInstance(type, nonPublic: true);
            if (result is IRecyclerCarouselSlide<TSource> slide) slide.Item.Set(item);
            else if (type.GetProperty("Item")?.GetValue(result) is Bindable bindable)
                bindable.GetType().GetMethod("Set", new[] { item.GetType() })?.Invoke(bindable, new object[] { item });
            return result;
        }

        protected override int CountSlides() => dataSource.Count;

        /// <summary>The box of the current slide.</summary>
        public Task<View> GetOrCreateCurrentSlide() => Task.FromResult(Slides.ElementAtOrDefault(CurrentSlideIndex));
    }

    public partial class RecyclerCarousel<TSource, TSlideTemplate> : RecyclerCarousel<TSource>
        where TSlideTemplate : View, IRecyclerCarouselSlide<TSource>, new()
    {
        protected override Type GetTemplateType(Type objectType) => typeof(TSlideTemplate);
    }
}
