/*
 * Onboarding page that asks for a self-rated level, with one button per entry of
 * AssessmentBatch.Levels. Each button maps its label to a language level on the current user and
 * then moves forward to the accent selection page.
 */
using System.Threading.Tasks;
using System.Linq;
using Domain;
using Zebble;

namespace UI.Pages
{
    class GetUserLanguageLevelView : IntroPage
    {
        protected override string GetTitle() => "Your Level?";
        protected override string GetDescription() => "In your opinion, what is your level?";
        protected override string ImageUrl => "images/LanguageLevel.png";

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            ImageContainer.Margin(top: 20);

            var buttons = await Buttons.Add(new Stack { ClipChildren = false }.Width(100.Percent()));

            foreach (var level in AssessmentBatch.Levels)
            {
                var container = await buttons.Add(new Center());
                (await container.Add(new PrimaryButton { Text = level })).Tapped.Handle(x =>
                {
                    // The label's first space-separated word is matched against each level's Key,
                    // so a label "X Y" picks Key "X"; if nothing matches, null is stored.
                    User.Current.LanguageLevel = LanguageLevels.All.FirstOrDefault(x => x.Key == level.Split(' ').First());
                    return Nav.Forward<AccentSelection>();
                });
            }
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Analytics.Onboarding.Progress("2 Intro");
        }
    }
}
