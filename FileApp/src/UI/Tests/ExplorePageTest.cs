/*
 * Drives the explore page end to end. It opens the page with a zoom transition, checks the
 * category and exam-prep carousels by swiping them, then follows the Idioms & Phrases teaser to
 * the Subscribe page and back. Each Expect checks text visible at that moment, so swipes and
 * scrolls must come before the text they reveal.
 */
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class ExplorePageTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<ExploreHome>(pageTransition: PageTransition.ZoomIn);

            Expect("Explore");
            Expect("About to watch?");
            Expect("The words you don't know in that movie or episode!");
            Expect("Movie");
            Expect("TV Show");
            Expect("Categories");
            Expect("Sport");
            Expect("Family");

            // ById with an index picks one of the views that share the Carousel id. Index 0 is the
            // first, and each left swipe shows its next items.
            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(0, "Carousel"));

            Expect("Fruits");
            Expect("Furniture");

            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(0, "Carousel"));

            Expect("View all");

            Expect("Exam prep");
            Expect("IELTS");
            Expect("TOEFL");
            Expect("PTE");

            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(1, "Carousel"));

            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(1, "Carousel"));
            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(1, "Carousel"));
            Expect("GRE");

            Expect("View all");

            ScrollToY(500);

            Expect("Coming Soon!");
            Expect("Idioms & Phrases");
            Tap("Idioms & Phrases", delay: 100);
            Expect("Idioms & Phrases");
            Expect("Sound like a native English speaker!");

            Tap("See options", delay: 100);
            // The short wait lets navigation finish before the current page is checked.
            Delay(200);
            Assert("Current page should be Subscribe", () => Nav.CurrentPage is Subscribe);

            Tap(ById("BackIcon"), delay: 100);
        }
    }
}
