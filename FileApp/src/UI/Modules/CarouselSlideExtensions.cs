using Zebble;
using Zebble.Plugin;

namespace UI.Modules
{
    /// <summary>
    /// Fits the carousel that holds a slide to that slide, for carousels whose slides differ in
    /// height.
    /// </summary>
    static class CarouselSlideExtensions
    {
        public static void AdjustCarouselHeight(this View slide) => slide.FindParent<Carousel>()?.Height(slide.ActualHeight);

        /// <summary>
        /// Keeps the bullets right below the current slide.
        /// </summary>
        public static void AdjustBulletContainer(this View slide) => slide.FindParent<Carousel>()?.BulletsContainer.Y(slide.ActualHeight);
    }
}
