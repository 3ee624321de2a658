/*
 * Result page of the self-assessment that shows the estimated vocabulary size and a comparable
 * native-speaker age. It then continues either to the account page or to the best-word page,
 * depending on whether there is a first word to learn.
 */
using Domain;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    class SelfAssessmentResult : IntroPage
    {
        /// <summary>
        /// This is recomputed on every read by summing EstimatedKnown across all ranges.
        /// </summary>
        int Estimation => WordRangeKnowledge.Ranges().Sum(x => x.EstimatedKnown);

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await WhenShown(() => Waiting.Hide());
            Analytics.Onboarding.Progress("4 asmt|");

            await Buttons.Add(new PrimaryButton("Continue").On(x => x.Tapped, Continue).InCenter());
        }

        private Task Continue()
        {
            return DiscoveryBatch.Current.GetFirstWordToLearn() == null ? MyAccount.Launch() : Nav.Forward<SelfAssessmentBestWord>();
        }

        protected override string GetTitle()
        {
            var estimation = Estimation;
            // The "s" is added only above one, so 1 gives "1 word" and 2,500 gives "2,500 words".
            return "You know about\n" + $"{estimation:N0} word" + "s".OnlyWhen(estimation > 1);
        }

        protected override string GetDescription()
        {
            if (User.Current.LanguageLevel?.Key == "Native") return "";
            var age = AssessmentBatch.GetNativeAge(Estimation).ToString().WithSuffix(" year-old").Or("adult");
            if (age == null) return $"It matches an adult native English speaker. Well done!";

            return $"It's similar to the average vocab size of a native speaker at age {age}.";
        }

        protected override string ImageUrl => "Images/WellDone.png";
    }
}
