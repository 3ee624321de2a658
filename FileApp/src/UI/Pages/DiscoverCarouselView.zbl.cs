/*
 * Runs word-by-word discovery as a carousel of word slides for the current knowledge-map range.
 * Answers arrive through the static DiscoverWordSlide.SlideAnswered event. Each answer updates the
 * streak counters and flies a rank badge toward the word's cell on the knowledge map. It then
 * advances the carousel or, on the last slide, celebrates and moves on to the next range or the
 * selection page. When a range has no words left to uncover, the carousel is hidden and the
 * Completed panel lists the range's words as coloured tags; streak counters and guide flags are
 * static, so they carry across instances.
 */
using Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UI;
using UI.Modules;
using UI.Shared;
using UI.Modules.Learn;
using Zebble;
using Zebble.Plugin;
using Olive;

namespace UI.Pages
{
    class DiscoverCarouselView : Stack, IDiscoverView
    {
        /// <summary>
        /// Streak lengths of consecutive "knew" and "learn" answers. Each answer resets the other
        /// streak, and ShowGuide zeroes both once either reaches 5, so they stay between 0 and 5.
        /// </summary>
        static int ConsecutiveKnew, ConsecutiveLearn;
        /// <summary>
        /// Each guide is shown at most once until ResetCounters runs again, which happens when the
        /// range is changed from a slide.
        /// </summary>
        static bool ShowKnewGuide, ShowLearnGuide;

        public static string ViewId = "CarouselView";
        /// <summary>
        /// Per-instance count of answered slides, passed to the popups as the progress figure.
        /// </summary>
        int UncoveredCount = 0;

        public ScrollView Completed = new ScrollView();
        public FlowLayout WordTags = new FlowLayout();
        public WordsDiscoverCarousel WordsDiscoverCarousel = new WordsDiscoverCarousel();
        public TextView AnimatableRankText = new TextView();

        static DiscoverCarouselView()
        {
            ResetCounters();
        }

        static void ResetCounters()
        {
            ConsecutiveKnew = ConsecutiveLearn = 0;
            ShowKnewGuide = ShowLearnGuide = true;
        }

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Height(Length.AutoStrategy.Content);

            Completed.Id = "Completed";
            // Completed overlays the carousel and stays ignored until ShowRangeUncoveredMode
            // revives it.
            Completed.Absolute = true;
            Completed.Ignored = true;
            Completed.Style.Padding(horizontal: 25, vertical: 10);
            Completed.Style.ZIndex = 10;

            WordTags.Id = "WordTags";
            WordTags.Style.Padding.Bottom = 50;

            WordsDiscoverCarousel.Id = "WordsDiscoverCarousel";
            WordsDiscoverCarousel
                .On(x => x.SlideChanged, OnSlideChanged)
                .On(x => x.SlidesEnded, OnSlidesEnded);

            AnimatableRankText.Id = "AnimatableRankText";
            AnimatableRankText.Absolute = true;

            await Completed.Add(WordTags);
            await AddRange(new View[] { Completed, WordsDiscoverCarousel, AnimatableRankText });
        }

        public Discover Owner { get; set; }
        Domain.DiscoveryScope Scope => Discover.Scope;
        int KnowledgeMapSize => Discover.KnowledgeMapSize;
        Row NavigatorContainer => Owner.NavigatorContainer;
        RecyclerCarousel<KnowledgeRange, DiscoverKnowledgeMapSlide> KnowledgeMapCarousel => Owner.KnowledgeMapCarousel;
        Stack KnowledgeMapCarouselContainer => Owner.CarouselContainer;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Clearing first leaves only this instance subscribed to the static event, so one
            // answer is not handled by several views.
            DiscoverWordSlide.SlideAnswered.ClearHandlers();
            DiscoverWordSlide.SlideAnswered.Handle(OnSlideAnswered);
            WordsDiscoverCarousel.SlideWidth = Parent.ActualWidth - 32f;
            Scope.ResetActive();

            // Runs on every show or page revisit so the carousel reloads the scope's current words
            // to uncover.
            await WhenShownOrPageRevisited(async delegate
            {
                await ShowGuide();
                WordsDiscoverCarousel.Height(Length.AutoStrategy.Content);
                await WordsDiscoverCarousel.UpdateDataSource(GetWordsToUncover());
                SpeakerIcon.Word = WordsDiscoverCarousel.DataSource.FirstOrDefault();
            });
        }

        private IEnumerable<Word> GetWordsToUncover() => Scope.WordsToUncover();

        /// <summary>
        /// Places the hidden badge (opacity 0, scale 1) 20 above the navigator: near the right edge
        /// for a turquoise ("knew") colour, 50 from the left otherwise. It is labelled with the
        /// rank of the current slide's word; with no current word the previous text stays.
        /// </summary>
        void InitWordRankBadge(Color color)
        {
            var x = color == SolveRioColors.Turquoise ? base.ActualWidth - 80f : 50f;
            var y = NavigatorContainer.ActualY - 20f;
            AnimatableRankText.Background(color).X(x).Y(y).Scale(1f).Opacity(0f);

            var currentWord = WordsDiscoverCarousel.DataSource?.ElementAtOrDefault(WordsDiscoverCarousel.CurrentSlideIndex);
            if (currentWord == null) return;

            AnimatableRankText.Text($"#{Scope.GetRankInCurrentWordList(currentWord)}");
        }

        /// <summary>
        /// Makes the badge visible and flies it over 600 ms to the word's cell on the knowledge
        /// map, shrinking it to 5% and then resetting it hidden.
        /// </summary>
        async Task AnimateWordRankText()
        {
            AnimatableRankText.Opacity(1f).ZIndex(100);
            var scope = Scope.CurrentWord;
            if (scope == null) return;

            // Index within the range. The map is a grid of 25 square cells per row, each
            // SlideWidth / 25 wide. Indexes at or above KnowledgeMapSize are rebased by it and
            // shifted right by one full row width. Example: index 30 below KnowledgeMapSize gives
            // row 1, column 5, so newX = 5 * itemWidth.
            var IdToTake = Scope.GetRankInCurrentWordList(scope) - Scope.CurrentRange.From;
            var elementsInRow = 25;
            var itemWidth = KnowledgeMapCarousel.SlideWidth / (float)elementsInRow;
            var row = IdToTake < KnowledgeMapSize ? IdToTake / elementsInRow : (IdToTake - KnowledgeMapSize) / elementsInRow;
            var column = (IdToTake < KnowledgeMapSize ? IdToTake % elementsInRow : (IdToTake - KnowledgeMapSize) % elementsInRow + elementsInRow) * itemWidth;

            var newX = column;
            // Cells are square, so row height equals itemWidth; the badge is centred vertically on
            // the cell and offset by the parent's top padding.
            var newY = NavigatorContainer.ActualY + 5f + row * itemWidth - (AnimatableRankText.ActualHeight / 2f) + Parent.Padding.Top.CurrentValue + 20f;

            // Completion calls InitWordRankBadge with a transparent colour, which hides the badge
            // again and parks it 50 from the left.
            await AnimatableRankText.Animate(Animation.Create(AnimatableRankText, 600.Milliseconds(), AnimationEasing.Linear, v => v.X(newX).Y(newY).Scale(0.05f)).OnCompleted(() => InitWordRankBadge(Colors.Transparent)));
        }

        /// <summary>
        /// Falls back to the first word to uncover when the carousel reports no current word.
        /// </summary>
        private void OnSlideChanged() => Scope.SetActive(WordsDiscoverCarousel.SetCurrentWord() ?? GetWordsToUncover().FirstOrDefault());

        private void OnSlidesEnded() => KnowledgeMapCarousel.Next(animate: false);

        /// <summary>
        /// Waits 300 ms before reading the scope; a change made from a slide also restarts both
        /// streaks and re-enables both guides.
        /// </summary>
        public async Task KnowledgeMapRangeChanged(bool fromSlide = false)
        {
            await Task.Delay(300.Milliseconds());
            if (fromSlide) ResetCounters();

            var wordsToUncover = GetWordsToUncover().ToArray();

            if (wordsToUncover.Any()) await LoadWords(wordsToUncover);
            else await UIWorkBatch.Run(ShowRangeUncoveredMode, false);
        }

        private async Task LoadWords(Word[] uncover)
        {
            await WordsDiscoverCarousel.UpdateDataSource(uncover);
            // Hides any Completed panel a previous uncovered range showed, then makes the carousel
            // visible again.
            await Completed.IgnoredAsync(true);
            WordsDiscoverCarousel.Visible(true);
        }

        private async Task ShowRangeUncoveredMode()
        {
            // Only the first 100 range words become tags.
            var words = Scope.RangeWords().ToArray();
            var knowledge = UserSession.Knowledge;
            await WordTags.ClearChildren();
            // Completed takes the carousel's height here and its Y below, so it occupies the
            // carousel's place once the carousel is hidden.
            Completed.Height.BindTo(WordsDiscoverCarousel.Height);
            // Four tags per row: three 5-unit right margins take 15, so each tag gets a quarter of
            // the rest, and every fourth tag drops its margin.
            var width = (WordTags.ActualWidth - 15) / 4;
            var counter = 0;
            foreach (var word in words.Take(100))
            {
                counter++;
                var backgroundColor = SolveRioColors.TintedFrame;
                // Known words turn turquoise, words to learn violet, and others keep the tinted
                // frame.
                if (knowledge.Includes(word))
                    backgroundColor = SolveRioColors.Turquoise;
                else if (knowledge.Lacks(word))
                    backgroundColor = SolveRioColors.Violet;
                var WordView =
                    new Light()
                        .Text(word.Text.Summarize(10))
                        .Background(backgroundColor)
                        .Font(10, color: Colors.White)
                        .TextAlignment(Alignment.Middle)
                        .Size(width, 26)
                        .Margin(right: 5, bottom: 5)
                        .Wrap(wrap: false);

                if (counter % 4 == 0)
                {
                    WordView.Margin(right: 0);
                }
                await WordTags.Add(WordView, shiftReposition: false);
                WordView.Tapped.Handle(() => Definition.Peek(word));
            }
            Completed.Y(WordsDiscoverCarousel.ActualY);
            WordsDiscoverCarousel.Hide();
            await Completed.Revive();
        }

        /// <summary>
        /// The streak is updated before ShowGuide runs, so the guide check sees the streak
        /// including this answer.
        /// </summary>
        async Task OnSlideAnswered(bool knew)
        {
            UncoveredCount++;
            if (knew)
            {
                ConsecutiveKnew++;
                ConsecutiveLearn = 0;
            }
            else
            {
                ConsecutiveLearn++;
                ConsecutiveKnew = 0;
            }

            await ShowGuide();

            InitWordRankBadge(knew ? SolveRioColors.Turquoise : SolveRioColors.Violet);
            AnimateWordRankText().RunInParallel();

            // The badge animation is started without waiting; this pause is all that separates it
            // from moving on.
            await Task.Delay(250.Milliseconds());

            // On the last slide (index + 1 equals the count) it celebrates for 2 s, then opens
            // DiscoverSelect if this is the last range, otherwise advances the knowledge map.
            if (1 + WordsDiscoverCarousel.CurrentSlideIndex == WordsDiscoverCarousel.DataSource.Count())
            {
                await CelebrateLottie.Show();
                await Task.Delay(2.Seconds());

                if (Scope.IsLastRangeShowing()) await Nav.Go<DiscoverSelect>();
                else await KnowledgeMapCarousel.Next();
            }
            else
            {
                await WordsDiscoverCarousel.Next();
                // Both popups receive this instance's answered count.
                await LinkedInPopup.Launch(UncoveredCount);
                await CertificatePopup.Launch(UncoveredCount);
            }
        }

        /// <summary>
        /// Acts only when a streak reaches 5. Five "knew" answers outside the last range suggest a
        /// higher range, and five "learn" answers outside the first suggest a lower one. Each guide
        /// gets its flag so it appears only once, and both streaks are zeroed whether or not a
        /// guide appeared.
        /// </summary>
        async Task ShowGuide()
        {
            if (ConsecutiveLearn < 5 && ConsecutiveKnew < 5) return;

            if (ConsecutiveKnew == 5 && !Scope.IsLastRangeShowing())
            {
                await Guide.Show("Consecutive-Knew", KnowledgeMapCarouselContainer, "Seem too easy? You can move to higher ranges in the knowledge map.", whenShow: ShowKnewGuide);
                ShowKnewGuide = false;
            }
            else if (ConsecutiveLearn == 5 && !Scope.IsFirstRangeShowing())
            {
                await Guide.Show("Consecutive-Learn", KnowledgeMapCarouselContainer, "Seems too difficult? You move to lower ranges in the knowledge map.", whenShow: ShowLearnGuide);
                ShowLearnGuide = false;
            }

            ConsecutiveLearn = ConsecutiveKnew = 0;
        }

        public async Task<View> GetOrUpdateCurrentView() => await WordsDiscoverCarousel.GetOrCreateCurrentSlide();
    }
}
