/*
 * Fills the Fantasy Chat page with a centred intro line and a header-less preview of the Fantasy
 * category, and records an onboarding analytics event each time the page initialises.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using Domain;

    partial class Friends
    {
        public VM.Pages.Friends Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Friends>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            
            this.NavBar.Title = "Fantasy Chat";

            var intro = new HSpacer().Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f));
            await intro.Add(new Regular { Text = "Practice with the AI version of your favourite people!", Translate = true, TextAlignment = Alignment.Center });

            var characters = new CategoryPreview { Type = CategoryType.Fantasy, NoHeader = true }.Set(x => x.Style.Margin.Bottom(15f));

            await Body.AddRange(new View[] { intro, characters });
        }

        /// <summary>
        /// Static, so one scope object is shared by every Friends page instance; the Enter event
        /// below is recorded under it.
        /// </summary>
        static readonly AnalyticsScope OnboardingScope = new AnalyticsScope("Onboarding", nameof(Analytics.Onboarding));

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Analytics.Record(OnboardingScope, "Enter");
        }
    }
}
