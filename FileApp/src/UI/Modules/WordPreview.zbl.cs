/*
 * Shows a word as a stacked card: a media area on top, then the title, phonetic and shortened
 * definition, then knowledge status buttons. After initialization each change to Item sends the
 * word to StatusButtons and queues LoadItem, which recolors the title by the user's knowledge and
 * loads the background. Tapping the card opens a definition peek, and an answer from the status
 * buttons animates the title color and raises Answered. Dispose removes the Item.Changed handler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;
using Zebble.Services;

namespace UI.Modules
{
    partial class WordPreview : Stack
    {
        private static readonly AnalyticsScope ChatBotScope;

        public Canvas MediaContainer = new Canvas();
        public WordBackground WordBG = new WordBackground();
        public AssetOptions ReportButton = new AssetOptions();

        public Stack WordInfo = new Stack();
        public Row WordHolder = new Row();
        public Bold Title = new Bold();
        public Light Phonetic = new Light();
        public Light DefinitionText = new Light();
        public WordKnowledgeStatus StatusButtons = new WordKnowledgeStatus();

        private Domain.Word Word => (Domain.Word)Item;
        public Bindable<Domain.Word> Item { get; } = new Bindable<Domain.Word>();

        public readonly AsyncEvent Answered = new();
        public readonly AsyncEvent LookedUp = new();

        public bool CompactMode { get; set; } = true;

        public WordPreview()
        {
            this.Height(Length.AutoStrategy.Content).On(x => x.Tapped, WordInfoTapped);
        }

        private string WordToString(Domain.Word word) => word.ToString();

        Task Speak() { SpeakerIcon.Speak((Domain.Word)Item); return Task.CompletedTask; }

        TextView GetTitleView() => Title;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            Item.Changed += OnItemChanged;
            // Called once directly so the current value is loaded even if Item never changes
            // later.
            OnItemChanged();
            RaiseGesturesOnUIThread(true);

            // Runs again each time the card is shown or its page is revisited, keeping the buttons
            // on top.
            await WhenShownOrPageRevisited(StatusButtons.BringButtonsToFront);

            // For example, a body scroller 800 high gives WordInfo a minimum height of 350.
            if (Page is Zebble.NavBarPage page)
                WordInfo.Height.MinLimit = page.BodyScroller.ActualHeight - 450;

            // The top margin is the card height minus the three child heights, capped at zero.
            // Heights 600, 300, 100 and 250 give a margin of -50.
            WordInfo.Margin.Top.BindTo(Height, WordInfo.Height, StatusButtons.Height, MediaContainer.Height, (a, b, c, d) => (a - b - c - d).LimitMax(0));
        }

        async Task ShowDefinition()
        {
            BoolFlagFile.Of("EverLookedUp").Set();
            Today.LookedUp((Domain.Word)Item);
            Title.PushBounce();

            // Basic-plan users who open a phrase see the reason videos for idioms instead of the
            // definition.
            if (BillingContext.Current.IsBasic() && Item.Value.Type == WordType.Phrase)
                await UI.Pages.ReasonVideos.Launch(ProFeature.Idioms, false);
            else await UI.Pages.Definition.Peek(Item.Value);

            await LookedUp.Raise();
        }

        async Task LoadItem()
        {
            GetTitleView().TextColor(TitleColor());

            if (ReportButton.AlignLeft)
                ReportButton.X(50);

            await WordBG.Load((Domain.Word)Item, ReportButton);

            // Done after the background loads so the buttons stay above it.
            await StatusButtons.BringButtonsToFront();
        }

        void OnItemChanged()
        {
            StatusButtons.Item.Set(Item.Value);

            UIWorkBatch.Run(LoadItem);
        }

        public override void Dispose()
        {
            Item.Changed -= OnItemChanged;
            base.Dispose();
        }

        string LimitLength(string input, int maxLines)
        {
            // Falls back to 310 before layout, when ActualWidth is still zero. Characters are
            // taken as font size / 2.1 wide. Width 310 and size 14 give 7, so 44 characters per
            // line and 132 for three lines.
            var maximumTextWidth = Convert.ToInt32(WordInfo.ActualWidth > 0 ? WordInfo.ActualWidth : 310);
            var fontSize = Convert.ToInt32(DefinitionText.Css.Font.Size / 2.1);

            var limit = (maximumTextWidth / fontSize.LimitMin(1)).LimitMin(0) * maxLines;
            return input.Summarize(limit);
        }

        UserKnowledge Knowledge => UserSession.Knowledge;

        public void OnAnswered()
        {
            GetTitleView().Animate(200.Milliseconds(), x => x.TextColor(TitleColor()));
            Answered.Raise();
        }

        protected Color TitleColor()
        {
            // A word certainly known gets turquoise before the lacks check. A lacked word gets
            // violet, and any other word gets the normal text color.
            if (Knowledge.CertainlyIncludes(Word)) return SolveRioColors.Turquoise;
            if (Knowledge.Lacks(Word)) return SolveRioColors.Violet;
            return SolveRioColors.Text;
        }

        Task WordInfoTapped() => UI.Pages.Definition.Peek(Word);
    }
}
