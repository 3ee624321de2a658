/*
 * Builds one card for a challenge in a context's list: a numbered title, the backstory, a short
 * summary of what to do and an image, with either a Select button or a completed label depending
 * on the user's progress. Tapping the card launches the challenge's word page for the item.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using Zebble;

partial class ContextChallenges
{
    [EscapeGCop("Auto-generated")]
    public class ChallengeView : Stack
    {
        /// <summary>
        /// Must be set before markup initialization runs, since every part of the card reads it.
        /// </summary>
        public Domain.Scenarios.Challenge Item;
        public PrimaryButton SelectButton = new PrimaryButton();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Style.Margin.Bottom(25);

            // The tap handler is on the outer card, so taps on its text or image also launch the
            // challenge.
            var container = new Stack()
                .On(x => x.Tapped, StartTapped)
                .Bind("BackgroundColor", () => SolveRioColors.Frame)
                .Set(x => x.Style.Padding(null, null, null, 15, 10, 15, 25));

            var title = new Bold
            {
                Text = GetTitle(),
                Lg = true
            }.Set(x => x.Style.Margin(null, null, null, 10, 20, 10, 0));

            var backstory = new Light { Text = Item.BackstoryWithName() }
                .Set(x => x.Style.Margin.Right = 20);

            var row = new Row();
            var details = new Stack();

            // Done is read here and below, so the colour and the visibility of the button and
            // label reflect completion only as of when the card is built.
            var doText = new Regular
            {
                Text = Item.Do.Summarize(50),
                TextColor = Done ? SolveRioColors.FaintText : SolveRioColors.Violet
            }.Set(x => x.Style.Margin(null, 0, 10));

            SelectButton.Id = "SelectButton";
            SelectButton.Text = "Select";
            // The button and the completed label use opposite conditions, so exactly one of them
            // is shown.
            SelectButton.Ignored = Done;
            SelectButton.Translate = true;

            var doneText = new Bold
            {
                Text = "Completed ✓",
                Ignored = !Done,
                Translate = true
            }.Bind("TextColor", () => SolveRioColors.BrandGreen);

            var image = new ImageView
            {
                Path = Item.ImageUrl(),
                Alignment = Alignment.Bottom
            }
                .Set(x => x.Style.Height = Length.AutoStrategy.Container)
                .Set(x => x.Style.Width = 35.Percent())
                .Set(x => x.Style.Margin.Bottom = -20);

            await details.AddRange(new View[] { doText, SelectButton, doneText });
            await row.AddRange(new View[] { details, image });
            await container.AddRange(new View[] { title, backstory, row });

            await Add(container);
        }

        string GetTitle()
        {
            // The challenge's position in its context's list picks one of nine numbered
            // characters, e.g. the third challenge gets the third character, so the position must
            // lie between 0 and 8.
            return "❶❷❸❹❺❻❼❽❾"[Item.Context.Challenges.IndexOf(Item)] + " " + Item.Title;
        }

        bool Done => UserSession.Current.ScenariosKnowledge.Completed(Item);

        Task StartTapped() => VM.Pages.ChallengeWords.Launch(Item);
    }
}
