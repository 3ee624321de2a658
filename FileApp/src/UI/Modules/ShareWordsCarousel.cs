/*
 * A carousel of WordImageCard items in which every slide uses the ShareWordSlide template.
 * GetCurrentCardCanvas returns the card canvas of the current slide, creating the slide first if
 * needed.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Plugin;

namespace UI.Modules
{
    class ShareWordsCarousel : RecyclerCarousel<WordImageCard>
    {
        protected override System.Type GetTemplateType(System.Type objectType) => typeof(ShareWordSlide);

        public async Task<View> GetCurrentCardCanvas()
        {
            var slide = await GetOrCreateCurrentSlide();
            return slide.CurrentChildren<ShareWordSlide>().First().CardCanvas;
        }
    }
}
