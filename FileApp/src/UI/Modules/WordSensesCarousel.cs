/*
 * Horizontal carousel of word-sense slides placed inside a vertical scroller. Its height follows
 * the tallest slide seen so far, at least 300 plus 30. AdjustHeight runs at pre-render, when the
 * carousel is shown, as a slide changes, once it has changed, and after new data arrives. Before a
 * change, any pronunciation is stopped and the play icon is reset. A mostly horizontal pan turns
 * off the parent scroller and scrolls it to the top.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Olive;
using Zebble;
using Zebble.Plugin;
using UI;
using Domain;

namespace UI.Modules
{
    class WordSensesCarousel : RecyclerCarousel<WordSense, UI.Pages.WordSenseSlide>
    {
        /// <summary>
        /// Highest slide height seen so far. It only grows, until UpdateDataSource clears it.
        /// </summary>
        float? MaxHeight;
        ScrollView HostScroller;

        public WordSensesCarousel()
        {
            ClipChildren = false;
            ShowBullets = false;

            SlideChanging.Handle(async () =>
            {
                await DisableButtons();
                AdjustHeight();
            });

            SlideChanged.Handle(AdjustHeight);

            this.Margin(horizontal: 12);

            SlidesContainer.ClipChildren = false;

            Panning.FullEvent += DisableScrollerWhenSliding;
            PanFinished.FullEvent += DisableScrollerWhenSliding;
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            SlideWidth = Root.ActualWidth - 25;

            AdjustHeight();

            await WhenShown(AdjustHeight);
        }

        /// <summary>
        /// Example: with no earlier value and slides of 250 and 420, the height is 420 and the
        /// carousel becomes 450. If the slides are only 200, the floor of 300 gives 330. Every
        /// slide gets at least this minimum height.
        /// </summary>
        public void AdjustHeight()
        {
            UI.Pages.WordSenseSlide[] matchedAxes = this.AllDescendents().OfType<UI.Pages.WordSenseSlide>().ToArray();
            var height = matchedAxes.MaxOrNull(v => v.ActualHeight) ?? default(float);
            MaxHeight = Math.Max(MaxHeight ?? 0, height).LimitMin(300);

            matchedAxes.Do(v => v.Height.MinLimit = MaxHeight.Value);

            Height.Set(30 + MaxHeight.Value);


            if (CurrentSlideIndex == DataSource.Count() - 1 && matchedAxes.Any())
            {
                var lastView = matchedAxes.Last();
                lastView.Margin(bottom: 0);
            }
        }

        async Task DisableButtons()
        {
            await Pronouncer.Stop();

            var icon = this.AllDescendents().OfType<SensePlayPauseIcon>().FirstOrDefault();
            if (icon != null)
                icon.Path = $"Images/Icons/{"white".OnlyWhen(Session.IsDark).Or("black")}/play-circle.png";
        }

        public new async Task UpdateDataSource(IEnumerable<WordSense> data)
        {
            // Cleared so that the height can shrink to fit the new slides rather than keep the old
            // maximum.
            MaxHeight = default(float?);
            await base.UpdateDataSource(data);
            AdjustHeight();
        }

        void DisableScrollerWhenSliding(PannedEventArgs args)
        {
            // Example: a pan 40 across and 10 down turns off vertical scrolling. A tie keeps
            // scrolling on.
            var x = Math.Abs(args.From.X - args.To.X);
            var y = Math.Abs(args.From.Y - args.To.Y);

            if (HostScroller == null)
                HostScroller = FindParent<ScrollView>();

            HostScroller.EnableScrolling = y >= x;

            if (!HostScroller.EnableScrolling)
                HostScroller.ScrollTo(0, animate: true);
        }
    }
}
