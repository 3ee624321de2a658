/*
 * Shows a rank-sorted word set split into knowledge ranges and steps the user through the
 * still-uncertain words of the selected range, in a carousel, tag or list view. The Launch
 * overloads build the words and ranges, then Forward resets every counter and picks the view and
 * first word. Learn and knew taps go through Continue, TapNextWord and SelectWord, and also feed
 * the consecutive counters that open range-change popups. The change handlers are attached in
 * NavigationCompleted and detached in LeaveStarted. When a range has no uncertain words left, a
 * celebration plays and the page moves to the next range or goes back.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Olive;
using Zebble;
using Zebble.Mvvm;
using Domain;
using VM.Components;

namespace VM.Pages
{
    partial class Discover : FullScreen, IDecisionHostPage
    {
        readonly AnalyticsScope OnboardingScope;
        readonly BindableCollection<Word> Words;
        /// <summary>
        /// Integer halving makes the "half reached" flags below turn true at 2 in a row, and the
        /// range-change popups open at exactly 5.
        /// </summary>
        readonly int MaxConsecutiveCount = 5;
        readonly Bindable<int> ConsecutiveKnew;
        readonly Bindable<int> ConsecutiveLearn;
        /// <summary>
        /// Set once a range-change popup has been offered, so only one popup opens per range;
        /// SelectRange clears it.
        /// </summary>
        readonly Bindable<bool> ConsecutivePass;
        /// <summary>
        /// Counts words advanced past in TapNextWord since launch; the exact values 6 and 8 trigger
        /// promotional popups.
        /// </summary>
        readonly Bindable<int> UncoveredCount;

        public readonly Bindable<bool> CurrentRangeUncovered;
        public readonly Bindable<int> SelectedWordIndex;
        public readonly Bindable<Word> CurrentWord;
        public readonly BindableCollection<KnowledgeRange> Ranges;
        public readonly Bindable<int> SelectedRangeIndex;
        public readonly Bindable<string> SelectedView;

        /// <summary>
        /// True only while SetNextWord has switched Carousel to List by itself, so it can switch
        /// back when uncertain words reappear; a view the user picks never sets it.
        /// </summary>
        bool AutomaticViewSelection;

        Bindable<int> RangeIndex => Range.Get(x => x?.Index ?? 1);
        public Bindable<string> RangeText => Range.Get(x => $"Range {x?.From:N0} - {x?.To:N0}");
        BindableCollection<Word> RangeAllWords => Range.Get(x => x?.Words.OrEmpty());
        public CollectionViewModel<Item> RangeItems => RangeAllWords.Get(x => x);
        public BindableCollection<Word> RangeUncertainWords => RangeAllWords.Get(x => x.Where(User.Knowledge.IsUncertain!));
        public Bindable<bool> IsFirstRange => Range.Get(x => x == Ranges.FirstOrDefault());
        public Bindable<bool> IsLastRange => Range.Get(x => x == Ranges.LastOrDefault());
        public Bindable<bool> ReachedHalfMaxConsecutiveKew => ConsecutiveKnew.Get(x => x >= MaxConsecutiveCount / 2);
        public Bindable<bool> ReachedHalfMaxConsecutiveLearn => ConsecutiveLearn.Get(x => x >= MaxConsecutiveCount / 2);
        public Bindable<string> SelectedViewIcon => SelectedView.Get(GetViewIcon);
        public Bindable<bool> IsCarouselSeleced => SelectedView.Get(x => x == "Carousel");
        public Bindable<bool> IsTagSeleced => SelectedView.Get(x => x == "Tag");
        public Bindable<bool> IsListSeleced => SelectedView.Get(x => x == "List");

        string GetViewIcon(string view) => view switch
        {
            "Tag" => "tag_view",
            "List" => "list_view",
            _ => "cards_view",
        };

        static User User => UserSession.Current;

        /// <summary>
        /// True while the user has at most five words to learn.
        /// </summary>
        static bool NewLearner() => User.Knowledge.ToLearn().Skip(5).None();

        public static Task Launch(KnowledgeRange range) => Launch(range.Words, new[] { range }, 0);

        public static Task Launch(Subject subject)
        {
            UserSession.Current.Saw(subject);
            return Launch(subject.GetWords());
        }

        public static Task Launch()
        {
            UserSession.Current.Saw("All Words");
            return Launch(Domain.Words.AllWords());
        }

        public static Task Launch(Word[] words)
        {
            words = words.OrderBy(x => x.Rank).ToArray();
            var ranges = User.KnowledgeMap(words);
            // Subtracts one from the ideal range and floors it at zero, so an ideal of 3 selects
            // index 2, and 0 or 1 both select the first range.
            return Launch(words, ranges, (User.PickIdealRangeIndex(ranges) - 1).LimitMin(0));
        }

        static Task Launch(Word[] words, KnowledgeRange[] ranges, int selectedRangeIndex) => Forward<Discover>(x =>
        {
            x.Words.Replace(words);
            x.Ranges.Replace(ranges);
            x.SelectedRangeIndex.Set(selectedRangeIndex);

            x.CurrentRangeUncovered.Set(false);
            x.UncoveredCount.Set(0);
            x.ConsecutiveKnew.Set(0);
            x.ConsecutivePass.Set(false);
            x.ConsecutiveLearn.Set(0);

            // OnlyWhen yields "Carousel" when the range has uncertain words and null otherwise, so
            // an all-known range opens in Tag view.
            x.SetSelectedView(x.RangeUncertainWords.Any().OnlyWhen("Carousel") ?? "Tag");

            // Runs even when SetSelectedView returned early because the view was unchanged, so a
            // first word is always chosen.
            x.SetNextWord();
        });

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Domain.Analytics.Record(OnboardingScope, "Enter");

            // Every handler attached here is detached in LeaveStarted; keeping both lists matched
            // stops handlers from stacking on repeated visits.
            UncoveredCount.Changed += OnUncoveredCountChanged;
            ConsecutiveKnew.Changed += ReachedMaxConsecutiveKnew;
            ConsecutiveLearn.Changed += ReachedMaxConsecutiveLearn;
            CurrentRangeUncovered.Changed += OnCurrentRangeUncovered;
        }

        async void ReachedMaxConsecutiveKnew()
        {
            // Fires on every change but acts only at exactly five, once per range, and not while a
            // range is being celebrated.
            if (ConsecutiveKnew != MaxConsecutiveCount || ConsecutivePass == true)
                return;
            if (CurrentRangeUncovered)
                return;

            ConsecutivePass.Set(true);

            // The popup result is how many ranges to jump; TapNextRange ignores 0, and SelectRange
            // clamps overshoot.
            TapNextRange(await RangeChangePopUp.Launch(goAhead: true, SelectedRangeIndex, Ranges.Count()));
        }

        async void ReachedMaxConsecutiveLearn()
        {
            if (ConsecutiveLearn != MaxConsecutiveCount || ConsecutivePass == true)
                return;
            if (CurrentRangeUncovered)
                return;

            ConsecutivePass.Set(true);

            TapPrevRange(await RangeChangePopUp.Launch(goAhead: false, SelectedRangeIndex, Ranges.Count()));
        }

        void OnUncoveredCountChanged()
        {
            if (UncoveredCount == 6)
            {
                // At six words the LinkedIn popup gets the first chance, and the certificate popup
                // is tried only if it was not shown. Exact comparisons make each popup fire at
                // most once per launch.
                LinkedInPopUp.TryLaunch()
                    .ContinueWith(async shown =>
                    {
                        if (await shown)
                            return;

                        await CertificatePopUp.TryLaunch();
                    });
            }
            else if (UncoveredCount == 8)
            {
                TeacherPopUp.TryLaunch();
            }
        }

        protected override void LeaveStarted()
        {
            UncoveredCount.Changed -= OnUncoveredCountChanged;
            ConsecutiveKnew.Changed -= ReachedMaxConsecutiveKnew;
            ConsecutiveLearn.Changed -= ReachedMaxConsecutiveLearn;
            CurrentRangeUncovered.Changed -= OnCurrentRangeUncovered;
            base.LeaveStarted();
        }

        public void TapMoreViews(Point position)
        {
            // A null entry leaves out the cards option when the range has no uncertain words for a
            // carousel to show.
            The<ContextMenu>().Open(position,
                RangeUncertainWords.None() ? null : new("Cards view", GetViewIcon("Carousel"), () => { SetSelectedView("Carousel"); return Task.CompletedTask; }),
                new("Tags view", GetViewIcon("Tag"), () => { SetSelectedView("Tag"); return Task.CompletedTask; }),
                new("List view", GetViewIcon("List"), () => { SetSelectedView("List"); return Task.CompletedTask; }));
        }

        void SetSelectedView(string view)
        {
            if (SelectedView == view)
                return;
            // Reselecting the current range resets the counters and the current word before the
            // view changes.
            SelectRange(SelectedRangeIndex);
            SelectedView.Set(view);
        }

        void OnCurrentRangeUncovered()
        {
            if (!CurrentRangeUncovered)
                return;

            // After the animation, the page leaves from the last range or advances to the next
            // one.
            CelebrateLottie.Show().Then(() =>
            {
                if (IsLastRange)
                {
                    Personalization.OnLikedSubjectsChanged();
                    return Back();
                }
                else
                {
                    TapNextRange();
                    return Task.CompletedTask;
                }
            });

            ConsecutiveKnew.Set(0);
            ConsecutiveLearn.Set(0);
            // Clearing the flag raises Changed again, and the guard above makes that second call
            // return at once.
            CurrentRangeUncovered.Set(false);
        }

        public void TapPrevRange(int count = 1)
        {
            // Doing nothing at the boundary keeps repeated taps from re-running SelectRange and
            // resetting the counters.
            if (IsFirstRange || count == 0)
                return;

            SelectRange(SelectedRangeIndex - count);
        }

        public void TapNextRange(int count = 1)
        {
            if (IsLastRange || count == 0)
                return;

            SelectRange(SelectedRangeIndex + count);
        }

        void SelectRange(int index)
        {
            // Clamps into the valid range, e.g. with 5 ranges, index 3 plus a jump of 4 gives 7,
            // which becomes 4.
            SelectedRangeIndex.Set(index.LimitWithin(0, Ranges.Value.Count - 1));
            ConsecutiveLearn.Set(0);
            ConsecutiveKnew.Set(0);
            ConsecutivePass.Set(false);
            SetNextWord();

            var all = Domain.Words.AllWords();

            // The chosen range is saved to the user only when the page shows the full word set, so
            // subject or single-range launches never overwrite it.
            if (User.SelectedRangeIndex == RangeIndex)
                return;
            if (Words.Count() < all.Length)
                return;

            User.SelectedRangeIndex = RangeIndex;
        }

        void TapNextWord()
        {
            // With no uncertain word left, the range counts as uncovered, which starts the
            // celebration handler instead of advancing.
            if (RangeAllWords.None(User.Knowledge.IsUncertain!))
            {
                CurrentRangeUncovered.Set(true);
                return;
            }

            UncoveredCount.Set(UncoveredCount + 1);

            SelectWord(SelectedWordIndex + 1);
        }

        public void SelectWord(int index)
        {
            // One past the last uncertain word means the range is finished, so selection moves to
            // the next range.
            if (index == RangeUncertainWords.Count())
            {
                TapNextRange();
                return;
            }

            if (SelectedWordIndex != index)
            {
                SelectedWordIndex.Set(index);
            }

            SelectWord(RangeUncertainWords.ElementAtOrDefault(index));
        }

        void SelectWord(Word word)
        {
            // Compared before Set so auto-pronunciation plays only when the word really changes.
            var changed = CurrentWord != word;
            CurrentWord.Set(word);
            if (!changed)
                return;

            if (User.AutoPronounce)
                AudioContext.Play(CurrentWord.Value).RunInParallel();
        }

        void SetNextWord()
        {
            // Every call restarts at the first word, so a range or view change never keeps an old
            // position.
            SelectedWordIndex.Set(0);

            // Auto select List if every words are marked
            if (RangeUncertainWords.None() && SelectedView == "Carousel")
            {
                AutomaticViewSelection = true;

                SelectedView.Set("List");
            }
            else if (AutomaticViewSelection && RangeUncertainWords.HasAny())
            {
                AutomaticViewSelection = false;

                SelectedView.Set("Carousel");
            }

            // Falls back to all range words when none are uncertain, so List or Tag view still has
            // a current word.
            SelectWord(RangeUncertainWords.Or(RangeAllWords).First());
        }

        public async Task ShouldLearnTapped(Word word)
        {
            await Task.Delay(350); // Needed to have button style effect
            // Just for new learners should stay in the page and show another word
            if (!NewLearner() || !IsCarouselSeleced)
            {
                await Continue(word);
            }

            // Counters update after Continue, and each Set raises the matching ReachedMax handler;
            // learning resets the knew streak and vice versa.
            ConsecutiveLearn.Set(ConsecutiveLearn + 1);
            ConsecutiveKnew.Set(0);
            Domain.Analytics.Record(OnboardingScope, "Learn");
        }

        public async Task AlreadyKnewTapped(Word word)
        {
            await Task.Delay(350); // Needed to have button style effect
            await Continue(word);

            ConsecutiveKnew.Set(ConsecutiveKnew + 1);
            ConsecutiveLearn.Set(0);
            Domain.Analytics.Record(OnboardingScope, "Knew");
        }

        public async Task LearnNow(Word word)
        {
            if (UserSession.Knowledge.Includes(word))
                return;

            // These outcomes keep the user on the same word and only refresh it, while any other
            // result advances.
            var overflowCompletions = new[] { NewLearn.CompletionType.MoreExample, NewLearn.CompletionType.FullDefinition };

            var result = await NewLearn.Launch(word, fromOnboarding: false);

            if (overflowCompletions.ContainsAny(result))
                CurrentWord.Refresh();
            else
                await Continue(word);
        }

        public Task Continue(Word word)
        {
            // In carousel view a word that is no longer uncertain moves on to the next one.
            // Otherwise the word stays current, which also selects it from list or tag taps.
            if (IsCarouselSeleced && !UserSession.Knowledge.IsUncertain(word))
                TapNextWord();
            else
                CurrentWord.Set(word);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Row model for one word in the range list, resolving the page instance through
        /// The&lt;Discover&gt;() to drive selection.
        /// </summary>
        public class Item : ViewModel<Word>
        {
            static Discover Parent => The<Discover>();

            public Bindable<string> Title => Source.Get(x => x.ToString());
            public Bindable<string> PrimaryMeaning => Source.Get(x => x.PrimaryTranslationOrDefinition().Summarize(60));
            public Bindable<Color> BackgroundColor => Source.Get(x => x.KnowledgeColor());
            public Bindable<Color> TextColor => Source.Get(x => x.KnowledgeTextColor());

            /// <summary>
            /// Rows refresh whenever the current word changes, so their knowledge colours follow
            /// marks made elsewhere on the page.
            /// </summary>
            public Item() => Source.RefreshOn(Parent.CurrentWord);

            public async Task Tap()
            {
                // Only a true result from the definition popup refreshes the row and makes its
                // word current.
                if (!await DefinitionPopUp.Launch(Source))
                    return;
                Source.Refresh();
                Parent.SelectWord(Source);
            }
        }
    }
}
