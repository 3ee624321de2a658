/*
 * Onboarding page that presents the ideal word range from WordRangeKnowledge.Ideal and its
 * discovery count, with a button that goes to the account page.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    class YourRangeIntro : IntroPage
    {
        WordRangeKnowledge Range => WordRangeKnowledge.Ideal;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Analytics.Onboarding.Progress("10 Ideal");
            await Buttons.Add(new PrimaryButton("Discover them!").On(x => x.Tapped, () => Nav.Go<MyAccount>()).InCenter());
        }

        protected override string GetDescription()
        {
            return $"Discover ~{Range.DiscoveryPotential} words to learn from the range {RangeText} of the most frequently used English words.";
        }

        protected override string ImageUrl => "images/ideal-range.png";

        protected override string GetTitle()
        {
            return "Recommended learning range: " + RangeText;
        }

        /// <summary>
        /// The lower bound drops a trailing ",000", so a range from 3,000 to 5,000 reads "3-5,000".
        /// </summary>
        string RangeText => $"{Range.RangeFrom.ToString("N0").TrimEnd(",000")}-{Range.RangeTo:N0}";
    }
}
