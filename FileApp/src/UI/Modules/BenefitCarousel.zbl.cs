/*
 * Shows a carousel of subscription benefit cards, with the list chosen by CarouselType. When the
 * module initializes, and again on each page revisit, it assigns the matching benefit list as the
 * carousel's data source. The carousel then renders each Benefit through the nested SlideTemplate.
 * That template binds an icon, a title and a description to the slide's Item and adds a shadow
 * once the slide initializes. Each revisit builds a fresh list, so the data source is replaced
 * rather than edited in place.
 */
using Domain;
using System;
using Zebble;
using Zebble.Plugin;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    public class BenefitCarousel : Stack
    {
        public RecyclerCarousel<Benefit, SlideTemplate> BenefitCarouselItem;

        protected override async Task InitializeFromMarkup()
        {
			await base.InitializeFromMarkup();

			// Bullets are hidden and children are clipped to the carousel bounds.
			BenefitCarouselItem = new RecyclerCarousel<Benefit, SlideTemplate> { Id = "BenefitCarouselItem", ShowBullets = false, ClipChildren = true };
			
         // The second argument of Add is passed as false here, as it is for the slide content
         // added below.
         await this.Add(BenefitCarouselItem, false);
        }
        /// <summary>
        /// Read only inside the NowAndOnPageRevisiting callback, so the owner must set it before
        /// initialization and before later revisits for the right list to appear; it defaults to
        /// Standard.
        /// </summary>
        public BenefitCarouselTypes CarouselType { get; set; }

        public enum BenefitCarouselTypes { Standard, Pro }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            await NowAndOnPageRevisiting(() =>
            {
                // Any value other than Standard, which can only be Pro, selects the Pro list.
                BenefitCarouselItem.DataSource = CarouselType == BenefitCarouselTypes.Standard ? GetStandardBenefits() : GetProBenefits();
            });
        }

        /// <summary>
        /// Each Benefit takes a title, a description and an icon key; the key reaches the slide
        /// through GetIconPath.
        /// </summary>
        List<Benefit> GetStandardBenefits() => new List<Benefit>
        {
            new Benefit("Ad free✓", "Learn without interruption.", "ad-block"),
            new Benefit("Full Examples✓", "Unlocked access to our entire content with over 2 million examples!", "all-examples"),
            new Benefit("Browser Extension✓", "Auto-highlight unfamiliar words as you study/work.", "browser-extension"),
            new Benefit("Games✓", "Enjoy your learning journey with visual games.", "games"),
            new Benefit("Offline✓", "Enjoy a faster SolveRio, anytime and anywhere.", "offline"),
            new Benefit("Do Good✓", "Help us keep SolveRio basic free for the less fortunate.", "do-good")
        };

        /// <summary>
        /// Eight entries; some descriptions carry a "(coming soon)" note, and one places it after
        /// an embedded newline.
        /// </summary>
        List<Benefit> GetProBenefits() => new List<Benefit>
        {
            // Pro
            new Benefit("Essentials✓", "Includes all benefits of Essential subscription.", "plus"),
            new Benefit("Watch Prep✓", "Learn the words used in a movie or TV show before you watch!", "watching-tv"),
            new Benefit("Categories✓", "Focus on what matters most to you.", "categories"),
            new Benefit("Exam Prep✓", "Get a better score by focusing on the exam vocabulary.", "exam"),
            new Benefit("Idioms & Phrases✓", "Speak English like a native!\n(coming soon)", "idioms"),
            new Benefit("Favourite TV Shows✓", "Get examples from the TV shows that you love! (coming soon)", "personalised-examples"),
            new Benefit("Photo for Everything✓", "Learn more deeply, and memories more easily.", "photo"),
            new Benefit("Get Certified✓", "Prove your English knowledge, verified by SolveRio (coming soon).", "certified"),
        };

        /// <summary>
        /// Slide view that the recycler reuses for different benefits, so all of its content is
        /// bound to Item rather than set once.
        /// </summary>
        [EscapeGCop("Auto-generated")]
        public class SlideTemplate : RecyclerCarouselSlide<Benefit>
        {
            public TextView Title;

            protected override async Task InitializeFromMarkup()
            {
				await base.InitializeFromMarkup();

				// Clipping is turned off on the slide itself, presumably so the shadow added in
				// OnInitializing can show beyond the slide bounds.
				ClipChildren = false;

				var slide = new Stack { CssClass = "Slide" };
				// Icon, title and description follow the Item bindable, so they update whenever
				// the recycler assigns a different Benefit.
				var icon = new ImageView().Bind("Path", Item, x => x.GetIconPath());
				Title = new TextView { Id = "Title" }.Bind("Text", Item, x => x.Title);
				var description = new TextView { CssClass = "description" }.Bind("Text", Item, x => x.Description);

				await slide.AddRange(new View[] { icon, Title, description });
				await Add(slide, false);
			}

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                // The shadow is added here, after base initialization, with a radius of 5 and a
                // fixed color.
                this.WithShadow(5, "#a3c5c9");
            }
        }
    }
}
