/*
 * Shows a word's definition as a pop-up and fills its senses, usage tips, examples, usage analysis
 * and comparison list. Launch starts the content and example loading tasks. It then either shows
 * the pop-up or, if one is already pending, refreshes it in place with the new word. The
 * navigation hooks, or RefreshDefinition, record the visit and await the tasks that Launch
 * started, so Launch must set them before navigation runs. A static Launching flag rejects further
 * launches until loading finishes. Changing Sense reloads the usage tips on a background thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class DefinitionPopUp : PopUpScreen<DefinitionPopUp>, IDisposable
    {
        /// <summary>
        /// Static, so it is shared by every launch. It is set in Launch and cleared once
        /// DoNavStartedAsync has loaded content, or at once when the pending pop-up already shows
        /// the same word.
        /// </summary>
        static bool Launching = false;

        public static Func<Task> FixOverlay = () => Task.CompletedTask;

        /// <summary>
        /// Both tasks are assigned by Launch and awaited in DoNavStartedAsync. The example task is
        /// given the content task, so examples can build on the loaded content.
        /// </summary>
        private Task<WordContent> WordContentTask;
        private Task<Domain.Example[]> WordExampleTask;
        Bindable<Learning> Learning => Word.Get(x => x.Learning());

        /// <summary>
        /// True only when the user's knowledge lacks the word and its learning record has ever been
        /// learnt.
        /// </summary>
        public Bindable<bool> IsLearning => Word.Get(x => UserSession.Knowledge.Lacks(x) && x.Learning().EverLearnt());
        public Bindable<bool> HasAnalysis => Analysis.Get(x => x.HasValue());
        public Bindable<bool> HasComparisons => Comparisons.Get(x => x.Any());
        /// <summary> These are the words with same form and different type are the related words.</summary>
        public CollectionViewModel<ComparisonItem> ComparisonItems => Comparisons.Get(x => x);
        public Bindable<Word> SelectedComparisonOther => SelectedComparison.Get(x => x?.Other);
        public Bindable<string> SelectedComparisonAnalysis => SelectedComparison.Get(x => x?.Analysis);

        public readonly Bindable<bool> ForceClose;
        public readonly Bindable<bool> LeaveHappened;
        public readonly Bindable<bool> DefinitionWordRefreshed;
        public readonly AnalyticsScope OnboardingScope;
        public readonly Bindable<Word> Word;
        public readonly Bindable<DefinitionVisitPurpose> VisitPurpose;
        public readonly Bindable<WordSense> Sense;
        public readonly BindableCollection<WordSense> Senses;
        public readonly BindableCollection<ProTip> Tips;
        public readonly Bindable<string> Analysis;
        public readonly BindableCollection<WordContent.Comparison> Comparisons;
        public readonly Bindable<WordContent.Comparison> SelectedComparison;
        public readonly BindableCollection<Domain.Example> Examples;

        public Bindable<bool> SmartWordOpened;

        /// <summary>
        /// Dispose removes this handler.
        /// </summary>
        public DefinitionPopUp() => Sense.Changed += OnSenseChanged;

        void OnSenseChanged()
        {
            // A null Sense, as set by LeaveStarted, yields an empty tip list through OrCompleted
            // and OrEmpty.
            Thread.Pool.RunOnNewThread(async () =>
            {
                Tips.Replace(await (Sense.Value?.GetAllUsageTips().OrCompleted()).OrEmpty());
            });
        }

        public class ComparisonItem : ViewModel<WordContent.Comparison>
        {
            /// <summary>
            /// Resolves the current DefinitionPopUp, so tapping an item updates the parent's
            /// selection.
            /// </summary>
            static DefinitionPopUp Parent => The<DefinitionPopUp>();

            public Bindable<string> Form => Source.Get(x => x.Form);

            public readonly Bindable<bool> Selected = new();

            /// <summary>
            /// A selected item is brand green; an unselected one uses the light or the dark variant
            /// depending on the theme.
            /// </summary>
            public Bindable<Color> BackgroundColor => Selected.Get(x => x ? SolveRioColors.BrandGreen : SolveRioColors.Light2.OrIfDark(SolveRioColors.Dark2));
            public Bindable<Color> TextColor => Selected.Get(x => x ? SolveRioColors.White : SolveRioColors.Text);

            public void Tap() => Parent.SetComparisonSelection(Source);
        }

        public void Dispose()
        {
            Sense.Changed -= OnSenseChanged;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The purpose is Learn when the user's knowledge lacks the word, and Learnt otherwise.
        /// </summary>
        public static Task<bool> Launch(Word word) => Launch(word, UserSession.Current.Knowledge.Lacks(word) ? DefinitionVisitPurpose.Learn : DefinitionVisitPurpose.Learnt);

        public async static Task<bool> Launch(Word word, DefinitionVisitPurpose purpose)
        {
            if (Launching) return false;
            var vm = The<DefinitionPopUp>();

            // Loading starts before the billing check, so it still begins when the purchase path
            // returns early.
            vm.WordContentTask = word.Content();
            vm.WordExampleTask = word.Data().GetExamples(vm.WordContentTask);
            vm.SmartWordOpened.Set(false);

            // A basic subscription cannot open phrases. The user is offered the idioms purchase
            // and the call returns false without showing anything.
            if (word.Type == WordType.Phrase && Zebble.Billing.BillingContext.Current.IsBasic())
            {
                await Feature.Idioms.Buy();
                return false;
            }

            Launching = true;

            // A pop-up is already pending. If it shows the same word, nothing changes. If not, it
            // is refreshed in place, and the result of the original show stays pending.
            if (vm.IsPending)
            {
                if (vm.Word == word)
                {
                    Launching = false;
                    return false;
                }
                RefreshDefinition(vm, word, purpose);
                return false;
            }

            // Awaits the user's choice: TapKnew resolves true and TapContinue resolves false.
            return await ShowPopUpWithResult(x =>
            {
                x.Word.Set(word);
                x.VisitPurpose.Set(purpose);
                x.LeaveHappened.Set(false);
                x.ForceClose.Set(false);
            }, PageTransition.None);
        }

        /// <summary>
        /// No navigation happens on a refresh, so the navigation steps are run by hand. The async
        /// part is not awaited. DefinitionWordRefreshed signals the view that the word changed.
        /// </summary>
        static void RefreshDefinition(DefinitionPopUp vm, Word word, DefinitionVisitPurpose purpose)
        {
            vm.Word.Set(word);
            vm.VisitPurpose.Set(purpose);
            vm.ForceClose.Set(false);
            vm.DoNavStarted();
            vm.DoNavStartedAsync();
            vm.DefinitionWordRefreshed.Set(true);
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            // Clearing Sense also empties Tips through OnSenseChanged.
            Sense.Set(null);
            LeaveHappened.Set(true);
            ForceClose.Set(true);
        }

        protected override void NavigationStarted()
        {
            base.NavigationStarted();
            DoNavStarted();
        }

        void DoNavStarted()
        {
            Analytics.Record(OnboardingScope, "Enter");
            Word.Value?.Data().BufferNews();
            UpdateLearningStatus();
        }

        protected override async Task NavigationStartedAsync()
        {
            await base.NavigationStartedAsync();
            await DoNavStartedAsync();
        }

        private async Task DoNavStartedAsync()
        {
            // Content that is null gives a null sense list to Replace.
            var content = await WordContentTask;
            Senses.Replace(content?.SensesAndPhrases());
            Examples.Replace(await WordExampleTask);

            // Cleared only after both tasks have finished, so a second launch stays blocked while
            // loading.
            Launching = false;
            Thread.Pool.RunOnNewThread(async () =>
            {
                // Gives each sense the same Word bindable as the pop-up.
                Senses.Do(v => v.Set(x => x.Word = Word));

                Sense.Set(content?.Senses.FirstOrDefault());
                // With null content, the null result is not false; with empty usage, true is not
                // false; so both cases give null. Only non-empty usage is shortened.
                Analysis.Set(content?.Usage.IsEmpty() != false ? null : Domain.Analysis.Shorten(content.Usage, Word));
                Comparisons.Set(content?.GetComparisons());
                // Selects the first comparison by default. With no comparisons this is null, and
                // no item is highlighted.
                SetComparisonSelection(Comparisons.FirstOrDefault());

                if (UserSession.Current.AutoPronounce)
                    await AudioContext.Play(Word.Value);
            });
        }

        private void SetComparisonSelection(WordContent.Comparison comparison)
        {
            SelectedComparison.Set(comparison);
            // Only the item whose Source equals the chosen comparison is marked selected; all
            // others are cleared.
            ComparisonItems.Do(x => x.Selected.Set(comparison == x.Source));
        }

        void UpdateLearningStatus()
        {
            if (Word.Value == null)
                return;

            // Records a look-up only when a word is set.
            KnowledgeState.LookedUp(Learning.Value);
        }

        public async Task TapContinue()
        {
            Analytics.Record(OnboardingScope, "Continue");
            await HidePopUpWithResult(false);
            await Finalize();
        }

        public async Task TapLearn()
        {
            Analytics.Record(OnboardingScope, "Learn");
        }

        public async Task TapKnew()
        {
            Analytics.Record(OnboardingScope, "Knew");
            await HidePopUpWithResult(true);
            await Finalize();
        }

        /// <summary>
        /// Opens the review plan for this word's learning record and returns whether the user
        /// applied it.
        /// </summary>
        public async Task<bool> TapMore() => (await ReviewPlanPopUp.Launch(Learning, true)).apply;

        /// <summary>
        /// Runs after either dismissal. It stops pronunciation, counts the visit, may show a review
        /// prompt and then checks whether the session is offline.
        /// </summary>
        static async Task Finalize()
        {
            AudioContext.Stop();
            UserSession.Current.DefinitionPageVisited++;
            await ReviewPromptPopUp.TryLaunch(isFromOnboarding: false);
            await Session.IsOffline();
        }
    }
}
