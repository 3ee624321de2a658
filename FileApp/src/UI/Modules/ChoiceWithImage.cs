/*
 * Shows the word picture above the choice text. The constructor binds the background's Word to
 * Item, and Load fills Item with the word of the Challenge card's choice at the same index.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{

    class ChoiceWithImage : ChoiceButton
    {
        private readonly Bindable<Word> Item = new();
        private readonly ChoiceWordBackground BG = new();
        public ChoiceWithImage()
        {
            Direction = RepeatDirection.Vertical;

            BG.Bind(nameof(BG.Word), () => Item);
        }

        class ChoiceWordBackground : WordBackground
        {
            /// <summary>
            /// The report wrapper is hidden on every choice background.
            /// </summary>
            public ChoiceWordBackground() => ReportWrapper.Hide();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            
            this.Padding(0).Margin(left: 5, right: 5, top: 10, bottom: 0);
            IndexLetter.Absolute(visible: true).Size(24).BackgroundColor(SolveRioColors.Dark2).TextColor(SolveRioColors.Turquoise);
            ContentValue.Padding(7).Height.Set(Length.AutoStrategy.Content);
            // The background height is 80% of the width, capped at a fifth of the root height; a
            // width of 200 on a 600-high root gives 160, which is capped to 120.
            BG.Height.BindTo(Width, x => (x * 0.8f).LimitMax(View.Root.ActualHeight / 5f));
            ContentValue.Font(13).AdjustFont(90);
            await AddAt(0, BG, awaitNativeAddition: false);
        }

        public override async Task Load(string content, int index)
        {
            await base.Load(content, index);

            var word = (await this.Data<Domain.ChallengeCard>("Challenge").GetChoices())[index].Word;
            Item.Set(word);
        }
    }
}
