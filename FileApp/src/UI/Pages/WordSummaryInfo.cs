/*
 * Intro page shown before watching. Its Start button forwards the "DataSource" word items and the
 * "Title" received as navigation parameters to WordSummaryStart. An instruction text is inserted
 * directly after the image container.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    public class WordSummaryInfo : IntroPage
    {
        protected override string ImageUrl => "images/HowDoesThisWork.png";

        protected override string GetTitle() => "Learn as you watch!";

        protected override string GetDescription()
        {
            return "This will highlight the words that you don't know, minutes before they appear in the movie!";
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            var btn = new PrimaryButton("Start");
            btn.Tapped.Handle(OnContinueTapped);
            await Buttons.Add(btn.InCenter());
            await Wrapper.AddAfter(ImageContainer, new TextView("Press 'Play' on your TV.\nThen immediately tap 'Start' to sync.") { Id = "BottomText" });
        }

        Task OnContinueTapped()
        {
            // Both parameters are read when the button is tapped, not at initialization, and are
            // passed on unchanged under the same names.
            var table = Nav.Param<VideoWords.Item[]>("DataSource");
            var title = Nav.Param<string>("Title");

            return Nav.Forward<WordSummaryStart>(new {DataSource = table, Title = title});
        }
    }
}
