/*
 * Smart carousel whose own height, slide container and slides all take their height from their
 * container.
 */
using Zebble;
using Zebble.Plugin;

internal class MatchedCarousel<TSource, TSlideTemplate> : SmartCarousel<TSource, TSlideTemplate>
    where TSource : class where TSlideTemplate : View, IRecyclerCarouselSlide<TSource>, new()
{
    protected override Length.AutoStrategy HeightStrategy => Length.AutoStrategy.Container;
}
