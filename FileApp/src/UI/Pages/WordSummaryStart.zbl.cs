/*
 * Builds the page layout in code: a fixed bar with the large time label and the play button, and a
 * list of Card rows in the body. Tapping the time label opens the jump prompt, and tapping the
 * button toggles playback. Each Card puts its word and rank in a container beside the countdown
 * label, with the highlighted sentence underneath. Every label is bound to either the row's item
 * or its RemainingSeconds, so it updates when that value changes.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;
using UI.Templates;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public partial class WordSummaryStart : FixedTopNavbarPage
    {
        public Stack PlayContainer;
        public Stack PlayButton;
        public TextView CurrentTime;
        public ImageView PlayButtonImage;
        public RecyclerListView<VideoWords.Item, Card> List;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            PlayContainer = new Stack { Id = "PlayContainer", Direction = RepeatDirection.Horizontal };

            CurrentTime = new TextView { Id = "CurrentTime", Text = "00:00:00" }
                .On(x => x.Tapped, ChangeTime)
                .Set(x => x.Style.Font.Size = 40);

            PlayButton = new Stack { Id = "PlayButton" }.On(x => x.Tapped, TogglePlay);

            // Starts on the pause icon because the page starts out playing. TogglePlay swaps the
            // words Pause and Play in this path.
            PlayButtonImage = new ImageView { Id = "PlayButtonImage", Path = "Images/Pause-transparent.png" };

            List = new RecyclerListView<VideoWords.Item, Card> { Id = "List" };

            await PlayButton.Add(PlayButtonImage);
            await PlayContainer.AddRange(new View[] { CurrentTime, PlayButton });
            await FixedContainer.Add(PlayContainer);
            await Body.Add(List);
        }

        [EscapeGCop("Auto-generated")]
        public partial class Card : RecyclerListViewItem<VideoWords.Item>
        {
            public Stack Container;
            public TextView Word;
            public TextView Rank;
            public TextView Time;
            public SpannableTextView SubTitle;

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                AutoFlash = false;
                ClipChildren = false;
                Tapped.Handle(RowTapped);

                var stack = new Stack();
                var row = new Row();

                Container = new Stack { Id = "Container", ClipChildren = false };

                Word = new TextView { Id = "Word" }.Bind("Text", Item, GetWord);
                Rank = new TextView { Id = "Rank" }.Bind("Text", Item, GetRank);

                // Both the text and the colour follow RemainingSeconds, which only Refresh sets.
                Time = new TextView { Id = "Time" }
                    .Bind("Text", RemainingSeconds, GetTimeString)
                    .Bind("TextColor", RemainingSeconds, GetTimeColor);

                SubTitle = new SpannableTextView { Id = "SubTitle" }.Bind("SpannableText", Item, GetSubTitle);

                await Container.AddRange(new View[] { Word, Rank });
                await row.AddRange(new View[] { Container, Time });
                await stack.AddRange(new View[] { row, SubTitle });
                await Add(stack);
            }
        }
    }
}
