/*
 * Shows the user's estimated vocabulary size from the completed vocabulary assessment, maps it to
 * a CEFR level, and derives two exam score strings and a progress value from that level. Launch
 * computes the estimate once and sets it on the page, and the derived bindables follow
 * EstimatedCEFRLevel. Continue logs the result and stores the closest common language level. It
 * then routes back to preferences, to topics for children, or, depending on the OB03 test, to a
 * goal step or a first-word step.
 */
namespace VM.Pages
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Mvvm;
    using Domain;

    partial class VocabularyEstimate : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope = Analytics.Onboarding["OB10 | Local Vocabulary Test"];

        public readonly Bindable<string> SizeText = new Bindable<string>();
        public readonly Bindable<string> Clarification = new Bindable<string>();
        public readonly Bindable<bool> TestIsComplete = new Bindable<bool>();
        public readonly Bindable<CEFRLevel> EstimatedCEFRLevel = new Bindable<CEFRLevel>();

        public Bindable<string> EstimateCEFRLevelTitle => EstimatedCEFRLevel.Get(x => x.Value.ToString());
        public Bindable<string> EstimateCEFRLevelDescription => EstimateCEFRLevelTitle.Get(x => "Your level is " + x + " In CEFR Scale");
        /// <summary>
        /// One entry per CEFR level; the exam scores are display strings, and
        /// EstimatedVocabularyLevel expects exactly one entry for each level.
        /// </summary>
        public readonly static VocabularyLevel[] VocabularyLevels = {
            new VocabularyLevel (CEFRLevel.A0, "1.0", "1.0", "58", "42-71"),
            new VocabularyLevel (CEFRLevel.A1, "2.0", "2.0", "58", "42-71"),
            new VocabularyLevel (CEFRLevel.A2, "3.0", "3.0", "58", "42-71"),
            new VocabularyLevel (CEFRLevel.B1, "4.0", "4.0 - 4.5", "58", "42-71"),
            new VocabularyLevel (CEFRLevel.B2, "5.5", "5.0 - 6.5", "83", "72-94"),
            new VocabularyLevel (CEFRLevel.C1, "7.5", "7.0 - 8.0", "104", "95-113"),
            new VocabularyLevel (CEFRLevel.C2, "8.5", "8.5 - 9.0", "117", "114-120"),
        };
        /// <summary>
        /// Single throws if a level has no entry or more than one.
        /// </summary>
        public Bindable<VocabularyLevel> EstimatedVocabularyLevel => EstimatedCEFRLevel.Get(x => VocabularyLevels.Single(l => l.Level == x.Value));
        public Bindable<string> EstimatedTOEFLLevel => EstimatedVocabularyLevel.Get(x => x.TOEFLScore);
        public Bindable<string> EstimatedTOEFLLevelDescription => EstimatedVocabularyLevel.Get(x => "This is equal to " + x.TOEFLScoreRange + " score in TOEFL exam");
        public Bindable<string> EstimatedIELTSLevel => EstimatedVocabularyLevel.Get(x => x.IELTSScore);
        public Bindable<string> EstimatedIELTSLevelDescription => EstimatedVocabularyLevel.Get(x => "This is equal to " + x.IELTSScoreRange + " band in IELTS exam");
        /// <summary>
        /// Level index times one sixth, plus 1 percent, capped at 0.98: B1 (3) gives 0.51, while C2
        /// (6) gives 1.01 and is capped.
        /// </summary>
        public Bindable<float> EstimateLevelProgress => EstimatedCEFRLevel.Get(x => (((int)x.Value * 16.666666f) + 1) / 100f).Get(x => x.LimitMax(.98f));

        public static Task Launch(bool uncompletedTest = false)
        {
            return ViewModel.Forward<VocabularyEstimate>(x =>
            {
                // Estimates below 300 are shown as 300; N0 adds thousands separators, e.g. 4500
                // shows as 4,500.
                x.SizeText.Set("You know about " + CalculateVocab().LimitMin(300).ToString("N0") + " words.");
                x.Progress.Set(.3f);
                x.EstimatedCEFRLevel.Set(CalculateCEFRLevel());
                x.PageTitle.Set("Your Vocabulary Size");
                x.HidePageTitle.Set(true);
                // uncompletedTest true marks the result as coming from an unfinished test.
                x.TestIsComplete.Set(!uncompletedTest);
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            OnboardingScope.Record("enter");
        }

        public Task TapBack()
        {
            return ViewModel.Back<EnglishLevel>();
        }

        public Task TryAgain()
        {
            return Assessment.Launch();
        }

        static User User => UserSession.Current;

        /// <summary>
        /// Averages the known-word estimate within each range of completed items, then sums the
        /// ranges; e.g. ranges averaging 800 and 1,200 give 2,000.
        /// </summary>
        static int CalculateVocab() => (int)VocabSizeAssessment.All.Where(x => x.Completed())
            .GroupBy(v => v.Range).Sum(x => x.Average(v => v.EstimateKnown()));

        static CEFRLevel CalculateCEFRLevel()
        {
            // Thresholds are exclusive upper bounds: 4,500 is not below 4,000 but is below 5,500,
            // so it maps to B1. With nothing completed, the sum is 0, which is raised to 300 and
            // lands in A0.
            var vocab = CalculateVocab().LimitMin(300);
            if (vocab < 1000)
                return CEFRLevel.A0;
            if (vocab < 2000)
                return CEFRLevel.A1;
            if (vocab < 4000)
                return CEFRLevel.A2;
            if (vocab < 5500)
                return CEFRLevel.B1;
            if (vocab < 7000)
                return CEFRLevel.B2;
            if (vocab < 8500)
                return CEFRLevel.C1;

            return CEFRLevel.C2;
        }

        public Task TapContinue()
        {
            // The logged value uses the 300 floor.
            OnboardingScope.Record("result", new { Vocab = CalculateVocab().LimitMin(300) });

            // Divides the unclamped estimate by 8,000 and picks the common level with the nearest
            // ratio; 4,000 words gives 0.5.
            User.SetLanguageLevel(LanguageLevels.Common.OrderBy(x => Math.Abs((CalculateVocab() / 8000f) - x.Ratio)).First());

            if (IsFromPreferences)
                return ViewModel.Back<EnglishLevel>();

            if (User.IsChild)
                return TopicSelection.Launch();

            return ABTests.OB03.B ? LearningGoal.Launch(false) : FirstWordSelection.Launch();
        }

        /// <summary>
        /// Holds the display strings for one CEFR level; all fields are set once in the
        /// constructor.
        /// </summary>
        public class VocabularyLevel
        {
            public readonly CEFRLevel Level;
            public readonly string IELTSScore;
            public readonly string IELTSScoreRange;
            public readonly string TOEFLScore;
            public readonly string TOEFLScoreRange;

            public VocabularyLevel(CEFRLevel level, string ieltsScore, string ieltsScoreRange, string toeflScore, string toeflScoreRange)
            {
                Level = level;
                IELTSScore = ieltsScore;
                IELTSScoreRange = ieltsScoreRange;
                TOEFLScore = toeflScore;
                TOEFLScoreRange = toeflScoreRange;
            }
        }

        /// <summary>
        /// Order matters: EstimateLevelProgress uses each member's integer value, 0 for A0 up to 6
        /// for C2.
        /// </summary>
        public enum CEFRLevel
        {
            A0,
            A1,
            A2,
            B1,
            B2,
            C1,
            C2
        }
    }
}
