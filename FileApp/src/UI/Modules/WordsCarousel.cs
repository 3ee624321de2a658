/*
 * Recycling carousel over learnings in which some data items are advertisement or finished marker
 * objects that get their own slide templates. It also points the speaker icon at the current
 * slide's word and finds AdSlide views inside the slide container.
 */
using Domain;
using System.Linq;
using Zebble;
using Zebble.Plugin;

#pragma warning disable 1998

namespace UI.Modules
{
    public class WordsCarousel : RecyclerCarousel<Learning>
    {
        public WordsCarousel()
        {
            ClipChildren = false;
            ShowBullets = false;
        }

        /// <summary>
        /// Markers are matched by exact runtime type; every other item uses WordSlide.
        /// </summary>
        protected override System.Type GetTemplateType(System.Type objectType)
        {
            if (objectType == typeof(AdvertisementSlide))
                return typeof(AdSlide);

            if (objectType == typeof(FinishedtPsudoSlide))
                return typeof(FinishedSlide);

            return typeof(WordSlide);
        }

        public void SetCurrentWord()
        {
            // ElementAtOrDefault yields null past the end, so an out-of-range index or a missing
            // data source leaves the speaker unchanged.
            var current = DataSource?.ElementAtOrDefault(CurrentSlideIndex);
            if (current is AdvertisementSlide) return;
            if (current is FinishedtPsudoSlide) return;

            var word = current?.Word;
            if (word != null) SpeakerIcon.Set(word);
        }

        public AdSlide GetCurrentAdSlide()
        {
            return GetAdSlide(CurrentSlideIndex);
        }

        public AdSlide GetNextAdSlide()
        {
            return GetAdSlide(CurrentSlideIndex + 1);
        }

        AdSlide GetAdSlide(int index)
        {
            // Only checks that the item at index is an ad, then returns whatever AdSlide
            // FindDescendent locates in the container, not one tied to that index.
            var nextWord = DataSource?.ElementAtOrDefault(index);
            if (nextWord is AdvertisementSlide)
                return SlidesContainer.FindDescendent<AdSlide>();
            else return null;
        }

        public AdSlide[] GetAdSlides()
        {
            return SlidesContainer.AllDescendents().OfType<AdSlide>().ToArray();
        }
    }
}
