/*
 * Lays out every word of the current knowledge-map range as a grid of coloured tags: turquoise for
 * known, violet for to-learn, neutral otherwise. Tags are rebuilt on initialization and on each
 * range change and indexed by word ID. Tapping a tag records it as the selected word and peeks its
 * definition. GetOrUpdateCurrentView then makes that word active and recolours its tag to match a
 * new answer.
 */
using Domain;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UI;
using UI.Modules;
using UI.Shared;
using UI.Modules.Learn;
using Zebble;

namespace UI.Pages
{
    class DiscoverTagView : Stack, IDiscoverView
    {
        /// <summary>
        /// One tag per word ID; IDs must be unique within a range because Dictionary.Add throws on
        /// a duplicate key.
        /// </summary>
        Dictionary<int, Light> Tags = new Dictionary<int, Light>();
        Word SelectedWord;
        float TagWidth;
        int ColNumber;
        public static string ViewId = "TagView";

        public ScrollView Completed = new ScrollView();
        public FlowLayout WordTags = new FlowLayout();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Height(Length.AutoStrategy.Content);

            Completed.Id = "Completed";
            Completed.Style.Padding(horizontal: 25, vertical: 10);
            Completed.Style.Margin.Top = 10;
            Completed.Style.ZIndex = 10;

            var tagsContainer = new Stack();
            WordTags.Id = "WordTags";
            WordTags.Style.Padding.Bottom = 50;

            await tagsContainer.Add(WordTags);
            await Completed.Add(tagsContainer);
            await Add(Completed);
        }

        Domain.DiscoveryScope Scope => Discover.Scope;
        UserKnowledge Knowledge => UserSession.Knowledge;
        Domain.Word[] RangeWords => Scope.RangeWords().ToArray();
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await InitializeTags();
        }
        /// <summary>
        /// Chooses 3 to 6 columns: starting at 3, it adds a column while the per-tag width,
        /// computed with the previous count's margins, stays above 100, then steps back one.
        /// Margins are 6 per gap plus 1 spare. Example: width 500 gives 3 columns at 162.3, then 4
        /// at (500 - 19) / 4 = 120.25; 481 / 5 = 96.2 stops the loop, leaving 4 columns of 120.25.
        /// </summary>
        void CalculateTagWidth()
        {
            ColNumber = 3;
            var marginWidth = 0f;

            do
            {
                marginWidth = 6 * (ColNumber - 1) + 1;
                TagWidth = (WordTags.ActualWidth - marginWidth) / ColNumber;
                ColNumber++;
            } while ((WordTags.ActualWidth - marginWidth) / ColNumber > 100 && ColNumber < 7);

            ColNumber--;
        }
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Completed.Height(Length.AutoStrategy.Content);
            WordTags.Height(Length.AutoStrategy.Content);
        }
        async Task InitializeTags()
        {
            await UIWorkBatch.Run(async delegate
            {
                // Clears the scope's active word so no stale selection stays active while tags are
                // rebuilt.
                Scope.SetActive(null);
                await WordTags.ClearChildren();
                Tags.Clear();

                // Must run before any tag is created, since CreateTag sizes every tag from
                // TagWidth.
                CalculateTagWidth();

                await RangeWords.DoAsync(async (word, index) =>
                {
                    var tag = CreateTag(word);
                    // The last tag of each row drops its right margin so ColNumber tags fit the
                    // computed width.
                    if ((index + 1) % ColNumber == 0) tag.Margin(right: 0);
                    await WordTags.Add(tag, shiftReposition: false);
                    Tags.Add(word.ID, tag);
                });
            }, false);
        }

        Light CreateTag(Word word)
        {
            var (backgroundColor, fontColor) = GetKnowledgeState(word);

            var tag = new Light()
                                        .Text(word.Text.Summarize(10))
                                        .Background(backgroundColor)
                                        .Font(13, true, color: fontColor)
                                        .TextAlignment(Alignment.Middle)
                                        .Size(TagWidth, 35)
                                        .Margin(right: 6, bottom: 6)
                                        .Wrap(wrap: false);
            tag.Tapped.Handle(() => { SelectedWord = word; Definition.Peek(word); });
            return tag;
        }

        (Color BackgroundColor, Color FontColor) GetKnowledgeState(Word word)
        {
            switch (UserSession.Knowledge.Of(word))
            {
                case WordKnowledge.Knew: return (SolveRioColors.Turquoise, SolveRioColors.White);
                case WordKnowledge.ToLearn: return (SolveRioColors.Violet, SolveRioColors.White);
                // Unanswered words keep the tinted frame, with text colour contrasting the current
                // theme.
                default: return (SolveRioColors.TintedFrame, Session.IsDark ? SolveRioColors.White : SolveRioColors.Black);
            }
        }

        /// <summary>
        /// fromSlide is ignored; every range change rebuilds all tags.
        /// </summary>
        public async Task KnowledgeMapRangeChanged(bool fromSlide = false) => await InitializeTags();

        public async Task<View> GetOrUpdateCurrentView()
        {
            // Returns null until a tag has been tapped, and also when the selected word has no tag
            // in the current set; tags for words neither known nor lacking keep their colour.
            if (SelectedWord == null) return null;
            Scope.SetActive(SelectedWord);
            var tag = Tags.GetOrDefault(SelectedWord.ID);

            if (tag != null)
            {
                if (Knowledge.Includes(SelectedWord))
                    tag.Background(SolveRioColors.Turquoise).Font(color: SolveRioColors.White);
                else if (Knowledge.Lacks(SelectedWord))
                    tag.Background(SolveRioColors.Violet).Font(color: SolveRioColors.White);
            }

            return tag;
        }
    }
}
