// Stand-in for the carousel plug-in's height fitting: the carousel is as tall as its tallest slide.
using System.Linq;

namespace Zebble.Plugin
{
    public partial class Carousel
    {
        /// <summary>Fits the carousel's height to its slides now and whenever the slide changes.</summary>
        public void MatchChildrenHeight()
        {
            AdjustHeight();
            SlideChanged.Handle(AdjustHeight);
        }

        /// <summary>Sets the height to that of the tallest slide.</summary>
        public void AdjustHeight()
        {
            var tallest = Slides.Select(x => x.ActualHeight).DefaultIfEmpty(0).Max();
            if (tallest > 0) Height.Set(tallest);
        }
    }
}
