/*
 * Declares the domain's enumerations for answers, ads, email types, challenge and example kinds,
 * categories, reminders and word knowledge. Some carry Description attributes that give display
 * titles, and some fix explicit numbers.
 */
using System.ComponentModel;

namespace Domain
{
    /// <summary>
    /// Values start at 1, so the default 0 matches no member.
    /// </summary>
    public enum AudioRequestType
    {
        Quote = 1,
        Sense = 2,
    }

    /// <summary>
    /// VideoOrImage is 0, so it is the value an unset field holds.
    /// </summary>
    public enum CardBackgroundOption { VideoOrImage, Image, Nothing, Branded, Language, Progress, Both }

    public enum CardAnswer { Correct, Incorrect, Neutral }

    public enum AdType { Unrewarded, Rewarded, Message }

    public enum AgeGroup { Adult, Teenager, Child, AdultProfessional }

    public enum DateRangeType { Daily, Weekly, Monthly }

    public enum WordActionToday { None, Decided, LookedUp }

    public enum UserAnswerStatus { Wrong, Correct, None }

    /// <summary>
    /// Values follow declaration order from 0; IUserSegmentor.Matches takes one of these.
    /// </summary>
    public enum EmailType { Offers, ProgressReport, News, WelcomeEmail, Lexi, FiftyPercent, LifeTime, Week2, YearlyOffer }

    public enum KnowledgeChangedReason { Unknow, Knew, Uncertain, Unclutter, Remember, LookUp, RemovedSingle }

    public enum DefinitionVisitPurpose { Wrong, Correct, Peek, Learn, Forgot, Learnt, ShowWordFromHome, DefinitionPageFamiliarityPreview }

    /// <summary>
    /// Each Description holds the title shown to users. Declaration order gives the values 0 to 12,
    /// so reordering the members changes their numbers.
    /// </summary>
    public enum ChallengeType
    {
        [Description("Pick The Definition")] GivenWordPickDefinition,
        [Description("Pick The Word")] GivenDefinitionPickWord,
        [Description("Ask AI Chat")] AskQuestionAIChat,
        [Description("Confirm Remembering")] GivenExampleConfirmRemembering,
        [Description("Fill In The Blank")] GivenBlankExampleConfirm,
        [Description("Definition From Audio")] GivenAudioPickDefinition,
        [Description("AI Chat Question")] AnswerQuestionAIChat,
        [Description("Spelling From Audio")] GivenAudioPickSpelling,
        [Description("Word Spelling")] GivenDefinitionPickSpelling,
        [Description("Choose Synonym")] GivenSynonymPickWord,
        [Description("Multiple Choice")] MultipleChoice,
        [Description("Spelling")] Spelling,
        [Description("Conversation")] Conversation
    }

    /// <summary>
    /// The Description gives the display name, for example "Words of Wisdom" for WordsOfWisdom.
    /// </summary>
    public enum ExampleType
    {
        [Description("YouTube")] YouTube,
        [Description("Quotes")] Quotes,
        [Description("News")] News,
        [Description("Words of Wisdom")] WordsOfWisdom,
        [Description("Interesting Facts")] InterestingFacts
    }

    /// <summary>
    /// Numbered 1 to 6, so 0 is not a member.
    /// </summary>
    public enum RestrictedSection { WritingFeedback = 1, Topics = 2, Exams = 3, FantasyChat = 4, Others = 5, Frequent = 6 }

    /// <summary>
    /// The unnumbered members take 0 to 3: Default, People, Topic, Exam. The numbered ones leave
    /// gaps up to 99; the members after Custom take 100 onwards.
    /// </summary>
    public enum CategoryType { Default, People, Topic, Exam, MovieAndTvShows = 7, Profession = 8, Phrase = 10, Custom = 99, Picture, Names, WordsFromAllGroups, Fantasy, Grammar, Animals, Sport, Art, Food, Department, Scenario, Homonym, Frequency }

    public enum ReminderTime { Wakeup, Breakfast, SchoolWork, Lunch, Home, Bed, Automatic, Custom, Default }

    /// <summary>
    /// Starts at 1, so an unset value matches none of the members.
    /// </summary>
    public enum WordType { Word = 1, Phrase = 2, LearningItem = 3 }

    /// <summary>
    /// Implicit values 0 to 8 in declaration order, so Knew is 0 and is also the default.
    /// </summary>
    public enum WordKnowledge { Knew, ToLearn, Uncertain, ProbablyKnew, NotFound, Unknown, Mastered, Learning, FirstTime }

}
