/*
 * Records the answer on the current word, exits the definition page, and then plays the slide's
 * decision animation on the practice carousel.
 */
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Pages;

namespace Domain.Services
{
    class NextCommand : Command
    {
        public override async Task Run()
        {
            // The animation runs only if DataSourceVersion is unchanged by Apply and Exit. Each
            // lookup from page to carousel to slide returns quietly if it finds nothing.
            var version = Practice.DataSourceVersion;
            Apply();

            await Definition.Exit();

            if (Practice.DataSourceVersion == version)
                await AnimateSlide();
        }

        void Apply()
        {
            // Only "1" counts as remembered; any other value records forgetting.
            if (Args == "1") Learning.Of(Word).Remembered();
            else Learning.Of(Word).Forgot();
        }

        async Task AnimateSlide()
        {
            if (!(Nav.CurrentPage is Practice page)) return;

            if (page.FindDescendent<Zebble.Plugin.RecyclerCarousel<Learning>>() is not { } carousel) return;
            var current = await carousel.GetOrCreateCurrentSlide();
            if (current == null) return;

            var slide = current.CurrentChildren.OfType<UI.Modules.WordSlide>().FirstOrDefault();
            if (slide == null)
                return;

            await slide.JustDecided();
        }
    }
}
