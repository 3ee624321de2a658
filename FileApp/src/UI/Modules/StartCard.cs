/*
 * A card that shows how many words are due for review today, with a Start button over a stretched
 * background. The count is read from the enclosing Challenge page.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Modules
{
    class StartCard : FixedCard
    {
        readonly Stack Background = new Stack { Id = "Background" };
        readonly ImageView Box = new ImageView();
        readonly Stack Content = new Stack { Id = "Content" };
        readonly TextView Title = new TextView { Id = "Title" };
        readonly Canvas Continue = new Canvas { Id = "StartBtn" };

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Without a Challenge ancestor, the count falls back to 0.
            var dueCount = this.FindParent<Pages.Challenge>()?.ReviewDueSize ?? 0;
            // The count and noun come from ToCountString, for example 3 gives a "3 words" style
            // phrase.
            Title.Text = "word".ToCountString(dueCount) + " to review today";
            Title.Translate().Wrap();

            // Tapping anywhere in the content area dismisses the card, not only the Start button.
            Content.On(x => x.Tapped, Dismiss);

            Background.Css.BackgroundImageStretch = Stretch.Fill;
            await Continue.Add(new TextView("Start").Translate(), awaitNativeAttachment: false);

            await Content.AddRange(new View[] { Title, Box, Continue });

            await AddRange(new View[] { Background, Content });
        }
    }
}
