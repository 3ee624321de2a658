/*
 * Renders a bindable collection into a wrapper view in batches, appending more as the enclosing
 * ScrollView nears the end of the rendered content. Setting DataSource moves the Changed
 * subscription to the new collection and restarts rendering from index 0. Existing template views
 * are reused by position and only get a new view model. With HideExtras, surplus views beyond
 * StableItems are hidden instead of removed.
 */
using Olive;

namespace SolveRio
{
    abstract class SmartObserver<TWrapper, TSource, TTemplate> : Canvas
        where TWrapper : View, new()
        where TTemplate : View, ITemplate<TSource>, new()
    {
        /// <summary>
        /// The next batch loads while the viewport is still this many units from the end of the
        /// rendered content.
        /// </summary>
        const float LOAD_AHEAD_HEIGHT = 1000;

        protected Olive.BindableCollection<TSource> dataSource;
        int LastRenderedBatch;
        public readonly TWrapper Wrapper = new();
        bool RenderingNextBatch;
        ScrollView scroller;
        double MaxRenderedY;

        public int BatchSize { private get; set; } = 20;

        public BindableCollection<TSource> DataSource
        {
            set => UpdateDataSource(value);
        }

        public SmartObserver()
        {
            // The canvas takes its width from its container and its height from the wrapper, while
            // the wrapper sizes to content at the canvas's width. The whole list therefore grows
            // as batches arrive, which is what gives a parent ScrollView something to scroll.
            this.Width(Length.AutoStrategy.Container).Height.BindTo(Wrapper.Height);
            Wrapper.Height(Length.AutoStrategy.Content).Width.BindTo(Width);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            await Add(Wrapper);
        }

        void UpdateDataSource(BindableCollection<TSource> value)
        {
            dataSource.Set(x => x.Changed -= DoUpdateDataSource);
            dataSource = value;
            dataSource.Changed += DoUpdateDataSource;
            DoUpdateDataSource();
        }

        void DoUpdateDataSource()
        {
            // Resetting the counters restarts indexing at 0, so the first batch overwrites the
            // existing templates in place instead of appending after them.
            LastRenderedBatch = 0;
            MaxRenderedY = 0;
            Scroller ?.ScrollTo(0, 0, false);

            Zebble.UIWorkBatch.Run(async () =>
            {
                if (HideExtras)
                {
                    // Hiding every child after the first StableItems leaves only the views the new
                    // data needs visible. An empty source with separators gives -1, which Skip
                    // treats as 0, so every child is hidden.
                    await Wrapper.AllChildren.Skip(StableItems)
                        .Except(v => v.Ignored)
                        .DoAsync(v => v.IgnoredAsync(true));
                }

                await RenderNextBatch();
            });
        }

        IEnumerable<TSource> NextBatch => dataSource.Skip(RenderedBatches).Take(BatchSize);

        protected virtual int StableItems => dataSource.Count();
        /// <summary>
        /// Number of items rendered so far; after 2 batches of 20, NextBatch covers items 40 to 59.
        /// </summary>
        int RenderedBatches => LastRenderedBatch * BatchSize;
        public bool HideExtras { protected get; set; }

        async Task RenderNextBatch()
        {
            // Only one batch renders at a time. A waiting caller polls every 200 ms and gives up
            // once no items remain.
            while (RenderingNextBatch)
            {
                await Task.Delay(200.Milliseconds());
                if (NextBatch.None()) return;
            }

            RenderingNextBatch = true;
            try
            {
                // Indexes are absolute, so in batch 2 item 0 goes to template 40.
                await NextBatch.DoAsync((x, idx) => AddOrUpdateItem(x, RenderedBatches + idx));
                LastRenderedBatch++;
            }
            finally
            {
                RenderingNextBatch = false;
            }
        }

        protected virtual async Task AddOrUpdateItem(TSource source, int index)
        {
            // The template at the same position is reused if present; otherwise a new one is
            // appended, which keeps children in source order.
            var template = Wrapper.AllChildren.OfType<TTemplate>().ElementAtOrDefault(index);

            if (template is null)
            {
                var newTemplate = new TTemplate().Set(x => x.SetViewModelValue(source));

                await Wrapper.Add(newTemplate);
            }
            else
            {
                template.ChangeInBatch(x =>
                {
                    if (HideExtras && x.Ignored) x.Ignored(false);
                    x.SetViewModelValue(source);
                    x.RefreshBindings();
                });
            }
        }

        protected ScrollView Scroller => scroller ?? (scroller = FindParent<ScrollView>());

        /// <summary>
        /// The step is the wrapper's height minus the load-ahead margin. With a 3000-high wrapper
        /// the step is 2000, so offsets below 2000 map to 0 and 2100 maps to 2000.
        /// </summary>
        double CalculateScrollPosition(float newScroll) => newScroll.RoundDownToNearest(Wrapper.ActualHeight - LOAD_AHEAD_HEIGHT);

        protected void OnScrolled(float newScroll)
        {
            if (NextBatch.None()) return;

            var scrollPosition = CalculateScrollPosition(newScroll);
            // A batch is requested only when the snapped position passes the highest one seen, so
            // small scrolls within the same step do not trigger repeated loads.
            if (scrollPosition > MaxRenderedY)
            {
                MaxRenderedY = scrollPosition;
                Zebble.UIWorkBatch.Run(RenderNextBatch);
            }
        }

        public override void Dispose()
        {
            dataSource.Set(x => x.Changed -= DoUpdateDataSource);
            base.Dispose();
        }
    }
}
