/*
 * Carousel whose height follows its content and which, inside a scroll view, freezes that scroller
 * during mostly horizontal pans and turns it back on when the pan ends.
 */
using Zebble;
using Zebble.Plugin;
using Olive;
using System;

internal class FittedCarousel<TSource, TSlideTemplate> : SmartCarousel<TSource, TSlideTemplate>
    where TSource : class where TSlideTemplate : View, IRecyclerCarouselSlide<TSource>, new()
{
    ScrollView hostScroller;
    protected override Length.AutoStrategy HeightStrategy => Length.AutoStrategy.Content;

    ScrollView HostScroller => hostScroller ?? (hostScroller = FindParent<ScrollView>());

    public FittedCarousel()
    {
        Panning.FullEvent += DisableScrollerWhenSliding;
        PanFinished.Event += ReactivateScrolling;
    }

    void DisableScrollerWhenSliding(PannedEventArgs args)
    {
        var horizontal = Math.Abs(args.From.X - args.To.X);
        var vertical = Math.Abs(args.From.Y - args.To.Y);
        // Scrolling stays on only when vertical movement is at least the horizontal: a pan from
        // (0,0) to (30,10) disables it.
        HostScroller.Set(x => x.EnableScrolling = vertical >= horizontal);
    }

    void ReactivateScrolling()
        => HostScroller.Set(x => x.EnableScrolling = true);
    public override void Dispose()
    {
        Panning.FullEvent -= DisableScrollerWhenSliding;
        PanFinished.Event -= ReactivateScrolling;
        base.Dispose();
    }
}
