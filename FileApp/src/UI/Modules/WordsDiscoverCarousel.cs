/*
 * A carousel of words drawn with the DiscoverWordSlide template, with bullets hidden and children
 * not clipped.
 */
using System.Linq;
using Domain;
using Olive;
using Zebble;
using Zebble.Plugin;

namespace UI.Modules
{
    class WordsDiscoverCarousel : RecyclerCarousel<Word>
    {
        public WordsDiscoverCarousel()
        {
            ClipChildren = false;
            ShowBullets = false;
        }

        protected override System.Type GetTemplateType(System.Type objectType) => typeof(DiscoverWordSlide);

        public Word SetCurrentWord()
        {
            // Returns null when there is no data source or the index is out of range. Only a found
            // word updates the speaker icon.
            var result = DataSource?.ElementAtOrDefault(CurrentSlideIndex);
            if (result != null) SpeakerIcon.Word = result;
            return result;
        }

    }
}
