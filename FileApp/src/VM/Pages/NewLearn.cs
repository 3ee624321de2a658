/*
 * A full-screen walkthrough for learning a new word, whose Launch returns only when the user
 * leaves with a completion type. Launch reuses the single NewLearn view model, releases any
 * earlier waiting caller with MoreExample, loads the word's content and first sense into the
 * bindables, then waits on a fresh TaskCompletionSource. The tap handlers set that result and
 * leave through Back, which opens the learning goal when the page came from onboarding. Otherwise
 * Back may show a review prompt or navigate back. Loading also marks the word remembered if it was
 * never learnt before.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class NewLearn : FullScreen
    {
        public enum CompletionType { MoreExample, Finish, Close, FullDefinition }

        /// <summary>
        /// Set by whichever exit handler runs first; because TrySetResult is used, later attempts
        /// do nothing.
        /// </summary>
        TaskCompletionSource<CompletionType> CompletionSource;
        public readonly Bindable<bool> FromOnboarding = new Bindable<bool>();
        public readonly Bindable<Word> Word = new();
        public readonly Bindable<WordSense> Sense = new();
        public readonly BindableCollection<ProTip> Tips = new();
        public readonly Bindable<ProTip> Collocations = new();
        static AnalyticsScope NavigationScope, OnboardingScope;
        public readonly Bindable<int> StepsCount = new(), CurrentStepIndex = new();
        public readonly Bindable<bool> PlayedAutomatically = new();
        /// <summary>
        /// Back is ignored on the first step, and on the last step when the page came from
        /// onboarding; with StepsCount 5, indexes 0 and 4 ignore it.
        /// </summary>
        public Bindable<bool> IgnoreBack => CurrentStepIndex.Get(x => x == StepsCount - 1 && FromOnboarding || x == 0);
        public Bindable<bool> IsFirstStep => CurrentStepIndex.Get(x => x == 0);
        public Bindable<bool> IsLastStep => StepsCount.Get(x => x > 0 && CurrentStepIndex == x - 1);
        /// <summary>
        /// The fraction of steps reached, counting the current one: index 1 of 4 steps gives
        /// (1+1)/4 = 0.5, and zero steps gives 0.
        /// </summary>
        public Bindable<float> Progress => StepsCount.Get(x => x == 0 ? 0 : (1f + CurrentStepIndex) / x);
        /// <summary>
        /// The label reads Done on the second-to-last step, for example index 3 when StepsCount is
        /// 5.
        /// </summary>
        public Bindable<string> ButtonText => StepsCount.Get(x => CurrentStepIndex == x - 2 ? "Done" : "Continue");
        
        public Bindable<string> Definition => Sense.Get(x => x.Definition);
        public Bindable<string> Type => Sense.Get(x => x.Type);
        public Bindable<string> PrimaryMeaning => Word.Get(x => x.PrimaryTranslationOrDefinition().Summarize(60));
        public Bindable<string> Example => Sense.Get(x => x.GetPrimaryExample());
        public readonly Bindable<WordContent.Comparison[]> Synonyms = new();
        public readonly Bindable<WordContent.Comparison> CompareWith = new();
        public readonly Bindable<Example[]> UseCases = new();
        public Bindable<string> ExampleTitle => Word.Get(x => "Real-world Examples");
        public Bindable<string> Note => Sense.Get(x => x.Word.Note(x));
        public Bindable<string> PartOfSpeech => Sense.Get(x => x.Type);
        public readonly Bindable<int> RemainingMeanings = new();
        /// <summary>
        /// A value of 0 gives the learnt message; otherwise the count of further senses is shown,
        /// for example 2 when the word has three senses.
        /// </summary>
        public Bindable<string> RemainingMeaningsText => RemainingMeanings.Get(x => x == 0 ? "You have successfully learnt this word." : $"'{Word}' has " + "other meaning".ToCountString(RemainingMeanings) + ".");
        public Bindable<string> Translation => Sense.Get(x => x.EffectiveTranslation());
        
        public NewLearn()
        {
            // Derived bindings refresh only on their source binding, so these calls add the other
            // values their formulas read. Without them, Progress would not update when the step
            // index changes.
            Progress.RefreshOn(CurrentStepIndex);
            ButtonText.RefreshOn(CurrentStepIndex);
            RemainingMeaningsText.RefreshOn(Word);
            IgnoreBack.RefreshOn(StepsCount);
            IgnoreBack.RefreshOn(FromOnboarding);
            IsLastStep.RefreshOn(CurrentStepIndex);
        }

        public static async Task<CompletionType> Launch(Word word, bool fromOnboarding = false)
        {
            Analytics.Record(OnboardingScope, "enter");

            var vm = ViewModel.The<NewLearn>();
            // An earlier caller still waiting is released with MoreExample before the source is
            // replaced.
            vm.CompletionSource?.TrySetResult(CompletionType.MoreExample);
            vm.CompletionSource = new TaskCompletionSource<CompletionType>();

            var content = await word.Content();
            await ViewModel.Forward<NewLearn>(x =>
            {
                x.FromOnboarding.Set(fromOnboarding);
                x.Load(word, content);
            }, transition: PageTransition.Fade);
            
            Analytics.Record(NavigationScope, "enter", new { info = word.ToString() });
            
            // Resumes when an exit handler sets the result.
            return await (vm.CompletionSource?.Task).OrCompleted(CompletionType.MoreExample); 
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            ForceStopAudio();
        }

        public void ForceStopAudio()
        {
            AudioContext.Stop();
        }

        void Load(Word word, WordContent content)
        {
            // Only the first sense is shown, so content must contain at least one sense or First
            // throws.
            var sense = content.Senses.First();
            // Synonyms arrive as a comma-separated string; each trimmed part is looked up as a
            // word form, unmatched parts are dropped and duplicates removed.
            var synonyms = (sense.Synonyms.OrEmpty().Split(',')).Trim().Select(x => Words.ByAnyForm(x)).ExceptNull().Distinct().ToArray();
            // A comparison is kept only if its word is a synonym and the user knows it or it ranks
            // under 1000 past this word; rank 500 allows ranks up to 1499.
            var comparisons = content.GetComparisons().Where(x => x.Other.IsAnyOf(synonyms)).Where(x => UserSession.Knowledge.Includes(x.Other) || x.Other.Rank < word.Rank + 1000).ToArray();
            var tips = sense.GetUsageTips(includeCollocations: true);
            var collocation = tips.FirstOrDefault(x => x.Title == "Collocations");

            // Collocations have their own binding, so they are removed from the general tips.
            if (collocation != null) tips = tips.Except(collocation).ToArray();

            // Counts the senses after the chosen one, which is the sense count minus one since the
            // first sense is chosen.
            var remainingHomonymsCount = content.Senses.SkipWhile(x => x != sense).Skip(1).Count();

            Word.Set(word);
            Sense.Set(sense);
            RemainingMeanings.Set(remainingHomonymsCount);
            Synonyms.Set(comparisons);
            CompareWith.Set(comparisons.FirstOrDefault());
            Collocations.Set(collocation);
            Tips.Replace(tips);
            PlayedAutomatically.Set(false);

            // Examples load in the background and fill UseCases when ready, so Load does not wait
            // on them.
            GetExamples().ContinueWith(x => UseCases.Set(x.Result));

            Completed();
        }

        async Task<Example[]> GetExamples()
        {
            var data = Word.Value.Data();
            var content = await Word.Value.Content();

            // Keeps at most three non-null examples that are quotes or YouTube clips.
            return (await data.GetExamples(content, true)).ExceptNull()
                               .Where(x => x is Quote || x is Youtube).Take(3).ToArray();
        }

        public async Task TapMore()
        {
            // The result is set before the definition popup opens, so Launch's caller resumes
            // straight away.
            CompletionSource?.TrySetResult(CompletionType.MoreExample);
            await DefinitionPopUp.Launch(Word);
            await Back();

            Analytics.Record(NavigationScope, "more");
        }

        public void Completed()
        {
            var learning = Word.Value.Learning();
            // Words already learnt keep their knowledge state.
            if (learning.EverLearnt()) return;

            Domain.KnowledgeState.Remembered(learning);
        }

        public async Task Finished()
        {
            await Back();

            CompletionSource?.TrySetResult(CompletionType.Finish);
            Analytics.Record(NavigationScope, "finish");
            Analytics.Record(OnboardingScope, "finish");
        }

        public async Task TapDismiss()
        {
            await Back();

            CompletionSource?.TrySetResult(CompletionType.Close);
            Analytics.Record(NavigationScope, "dismiss");
            Analytics.Record(OnboardingScope, "dismiss");
        }

        public async Task TapFullDefinition()
        {
            CompletionSource?.TrySetResult(CompletionType.FullDefinition);
            await DefinitionPopUp.Launch(Word);
            await Back();
            Analytics.Record(NavigationScope, "full");
        }

        async Task Back()
        {
            // Counted on every exit that passes through Back.
            UserSession.Current.DefinitionPageVisited++;

            if (FromOnboarding)
            {
                // From onboarding, leaving opens the learning goal instead of going back, and the
                // flag is then cleared so later exits take the normal path.
                await LearningGoal.Launch(fromNewLearn: true);
                FromOnboarding.Set(false);
            }
            else 
            { 
                // If a review prompt is shown or the current page is Membership, no back
                // navigation happens.
                if (await ReviewPromptPopUp.TryLaunch(FromOnboarding)) return; 

                if (Page is Membership) return; 

                await Task.Delay(500);
                await ViewModel.Back(transition: PageTransition.Fade); 
            }
        }
    }
}
