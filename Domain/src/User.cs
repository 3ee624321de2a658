/*
 * Wraps the stored user record with the parsed collections the app works with: known and unknown
 * words, learnings, daily counters, action history, A/B tests and custom lists. The constructor
 * builds these from a UserFile's string fields, and UserFile's constructor turns them back into
 * strings. AutoPronounce, GoalMinsPerDay and DarkMode override base properties so that a static
 * event is raised only on a real change. The range helpers choose which slice of the word list to
 * present by scanning KnowledgeRange counts.
 */
using Domain;
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Domain
{
    public class User : UserInfo
    {
        public static event Action<bool> AutoPronounceChanged;
        public static event Action<int> GoalChanged;
        public static event Action<string> ThemeChanged;
        UserKnowledge knowledge;

        public readonly List<UserAction> Actions;

        Language language;
        public Language NativeLanguage
        {
            get => language;
            set
            {
                language = value;
                // Keeps the stored short code in step with the object; assigning null clears the
                // code.
                NativeLanguageCode = value?.ShortCode;
                NativeLanguageChanged?.Invoke();
            }
        }

        public readonly LearningCollection Learnings;
        public SelectedImages ImageSelections;
        public Dictionary<string, ABTest> ABTests;

        public Action NativeLanguageChanged;

        public readonly WordCollection Known;
        public readonly WordCollection Unknown;
        public SubjectStatusCollection Subjects;

        public List<CustomWordList> CustomWordLists;
        public ObservableCollection<CustomWordList> CustomSenseLists;

        public Domain.Scenarios.Knowledge ScenariosKnowledge;

        public readonly DailyPoints DailySeconds;
        public readonly DailyPoints DailyChatMessages;

        public readonly DailyPoints Points;

        /// <summary>
        /// The loaded user, as UserSession.Current gives it.
        /// </summary>
        public static User Current => UserSession.Current;

        public static bool IsRegistered()
        {
            var current = Current;
            if (current == null) return false;
            return current.Email.HasValue();
        }

        public User(UserFile info, string knownWordIds, string unknownWordIds, LearningCollection learnings) : base(info)
        {
            // Two fixed fragments are stripped from the known-id text before it is parsed.
            Known = new WordCollection(knownWordIds.Remove("-40698|").Remove("|652314525"));
            Unknown = new WordCollection(unknownWordIds);
            Learnings = learnings;

            // Unknown must be built before this line: only learnings whose word id is in Unknown
            // are kept, so a learning for any other word is dropped on load.
            learnings.RemoveWhere(v => Unknown.Lacks(v.Key));
            learnings.User = this;

            DailySeconds = new DailyPoints(info.DailySeconds);
            DailyChatMessages = new DailyPoints(info.DailyChatMessages);
            Points = new DailyPoints(info.Points);

            Actions = UserAction.Deserialize(info.Actions);
            ABTests = ABTest.Deserialize(info.ABTests).ToDictionary(x => x.ID, x => x);
            CustomSenseLists = CustomWordList.ParseAll(info.CustomWordLists, info.CustomSenseLists, GetAccent());
        }

        public void Saw(Subject subject) => Saw(subject.Name);

        /// <summary>
        /// Puts the subject first in LastSeenSubjects.
        /// </summary>
        public void Saw(string subjectName) => LastSeenSubjects = new[] { subjectName }.Concat(LastSeenSubjects.OrEmpty().Split('|').Where(x => x.HasValue() && x != subjectName)).ToString("|");

        internal WordKnowledge KnowledgeOf(string wordText)
        {
            // The lookup uses lower-cased text, and a word missing from Words gives NotFound
            // instead of null.
            wordText = wordText.ToLower();
            var word = Words.FindByText(wordText);
            if (word == null) return WordKnowledge.NotFound;
            return Knowledge.Of(word);
        }

        public void DoNotWantIt(Word word)
        {
            // Drops the word from both sets and from the learnings, then requests a coalesced
            // background save instead of saving at once.
            Unknown.Remove(word);
            Known.Remove(word);
            Learnings.Remove(word.ID);
            UserFile.SaveInBackground();
        }

        public bool IncludeExamples(ContentType type) => IncludeExamples(type.ToString());

        public bool IncludeExamples(string type)
        {
            // An empty setting is filled with the default and written back to the property. The
            // check is a substring test on the comma list, so it matches any type whose name
            // appears inside it.
            if (ExampleTypes.LacksValue()) ExampleTypes = "Video,Music,Quote,News";
            return ExampleTypes.Contains(type);
        }

        /// <summary>
        /// Falls back to PerEnglishDefinition when the stored text does not parse as a
        /// TranslationLocation.
        /// </summary>
        public TranslationLocation GetTranslationLocation() => TranslationLocation.TryParseAs<TranslationLocation>() ?? Domain.TranslationLocation.PerEnglishDefinition;

        public Task AddPurchasedSubscription(string purchaseToken)
        {
            // Appends the token, trims the entries and drops repeats, so adding the same token
            // twice keeps one copy; the returned task is the full save.
            SubscriptionTokens = SubscriptionTokens.OrEmpty().Concat(purchaseToken).Trim().Distinct().ToArray();
            return UserFile.Save();
        }

        public bool IsBeginner() => LanguageLevel == LanguageLevels.Elementary || LanguageLevel == LanguageLevels.Beginner;

        public override bool AutoPronounce
        {
            get => base.AutoPronounce;
            set
            {
                // The early return keeps AutoPronounceChanged from firing when the assigned value
                // is unchanged.
                if (value == base.AutoPronounce) return;
                base.AutoPronounce = value;
                AutoPronounceChanged?.Invoke(value);
            }
        }

        public bool IsDingMuted
        {
            // Muting is stored as PlaySound 'off'; unmuting writes an empty string rather than
            // restoring any earlier value.
            get => PlaySound == "off";
            set => PlaySound = value ? "off" : string.Empty;
        }

        public override int GoalMinsPerDay
        {
            get => base.GoalMinsPerDay;
            set
            {
                if (value == base.GoalMinsPerDay) return;
                base.GoalMinsPerDay = value;
                GoalChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Computed, so it is kept out of JSON. It is true only when no reminder times are set, the
        /// user has not opted out, and DateAdded plus one day is today or later.
        /// </summary>
        [JsonIgnore]
        public bool AskForReminder => !ReminderTimes.HasValue() && !DontShowReminderTimes && DateAdded.AddDays(1).IsTodayOrFuture();

        public override string DarkMode
        {
            get => base.DarkMode;
            set
            {
                if (value == base.DarkMode) return;
                base.DarkMode = value;
                RaiseThemeChanged();
            }
        }

        public string FullName => new[] { FirstName, LastName }.Trim().ToString(" ");

        /// <summary>
        /// Falls back to the email with everything from '@' removed when there is no first name.
        /// </summary>
        public string DisplayName => FirstName.Or(Email.RemoveFrom("@"));

        public string ImageUrl() => SolveRio.UrlDiscovery.GetUserPhotoUrl(UserId);

        public bool Wants(ExampleType type) => (Examples.OrEmpty()).Contains(type.ToString());

        public bool Wants(ChallengeType type) => (ChallengeTypes.OrEmpty()).Contains(type.ToString());

        /// <summary>
        /// Needs both more than 70 unknown words and an account added more than three days ago.
        /// </summary>
        public bool IsExperienced() => Unknown.Count() > 70 && DateAdded.IsBefore(DateTime.Now.AddDays(-3));

        public string CurrentTheme()
        {
            // The boolean strings are accepted as well as the theme names; any other value, empty
            // included, means Automatic.
            if (DarkMode.IsAnyOf("Dark", "true", "True")) return "Dark";
            if (DarkMode.IsAnyOf("Light", "false", "False")) return "Light";
            return "Automatic";
        }

        public bool IsDark() => CurrentTheme() == "Dark";

        /// <summary>
        /// Automatic counts as light here.
        /// </summary>
        public bool IsLight() => !IsDark();

        public void RaiseThemeChanged() => ThemeChanged?.Invoke(DarkMode);

        /// <summary>
        /// Entries that FreeProAgreement.Parse rejects are dropped.
        /// </summary>
        public IEnumerable<FreeProAgreement> GetFreeDeals() => (FreeDeals.OrEmpty()).Split('|').Trim()
            .Select(FreeProAgreement.Parse).ExceptNull();

        /// <summary>
        /// Created on first use and cached in the knowledge field.
        /// </summary>
        public UserKnowledge Knowledge => knowledge ?? (knowledge = new UserKnowledge(this));

        public void MarkAsDeleted() => LastDeleteRequested = DateTime.Today;

        public void ResetDeletionState() => LastDeleteRequested = null;

        public void RecordAction(string page, string action, string @object = null)
        {
            Actions.Add(new UserAction(page, action, @object));

            // Caps the history at 300 entries by dropping the oldest from the front.
            while (Actions.Count > 300)
                Actions.RemoveAt(0);
        }

        public KnowledgeRange[] KnowledgeMap(IEnumerable<Word> words)
        {
            // Splits the words, in order, into chunks of RangeSize. Each range gets the 1-based
            // position of its first word, so with a size of N the third chunk starts at 2N+1.
            return (words.OrEmpty()).FastChop(KnowledgeRange.RangeSize)
                .Select((x, i) => new KnowledgeRange(x.ToArray(), i * KnowledgeRange.RangeSize + 1, Known, Unknown)).ToArray();
        }

        int? Nearest(IEnumerable<KnowledgeRange> ranges, int range)
        {
            // Searches forward from position range, inclusive, for a range with uncertain words.
            // If none is found, it takes the nearest such range before that position, and returns
            // null when no range has any.
            var result = ranges.Skip(range).FirstOrDefault(v => v.Uncertain > 0);

            if (result == null)
                result = ranges.Take(range).LastOrDefault(v => v.Uncertain > 0);

            return result?.Index;
        }

        public int PickIdealRangeIndex(IEnumerable<KnowledgeRange> ranges, WordType type = WordType.Word)
        {
            // Ranges must not be empty, since Last and First are called on them.
            var isLastRange = ranges.Last().To >= Words.AllWords().Length;
            // The saved level is honoured only for plain words, only when the ranges reach the end
            // of the whole word list, and only when a selection exists; the search then starts at
            // the range just before SelectedRangeIndex.
            var shouldKeepLevel = type == WordType.Word && isLastRange && SelectedRangeIndex >= 0;
            if (shouldKeepLevel && ranges.Count() >= SelectedRangeIndex)
            {
                if (Nearest(ranges, SelectedRangeIndex - 1) is int i) return i;
            }

            // Otherwise ranges with uncertain words rank first, then those with any unknown words,
            // then those with more than three. The ordering is stable, so ties keep their input
            // order and the earliest range wins.
            return ranges.OrderByDescending(x => x.Uncertain > 0)
                .ThenByDescending(x => x.Unknown > 0)
                .ThenByDescending(x => x.Unknown > 3)
                .Select(x => x.Index)
                .First();
        }

        public int PickFavouredRangeIndex(IEnumerable<KnowledgeRange> ranges)
        {
            // Scales the level ratio over at most ten ranges; for example, a ratio of 0.5 with 30
            // ranges starts the search at index 5. Value throws when no range has uncertain words.
            return Nearest(ranges, (int)(LanguageLevel.Ratio * Math.Min(10, ranges.Count()))).Value;
        }

        public bool IsFromEnterprise() => CreationSource == "Enterprise";

        public bool IsNativeChild() => IsChild && NativeLanguage == Language.English;

        public Learning[] GetLearnings(IEnumerable<Word> words)
        {
            // The lock is needed because missing learnings are created and stored during the read;
            // later calls then get the same stored Learning for a word.
            lock (Learnings)
            {
                return words.Select(v =>
                {
                    if (Learnings.TryGetValue(v.ID, out var l)) return l;
                    var newLearning = Learning.CreateNew(v);
                    Learnings[newLearning.WordId] = newLearning;
                    return newLearning;
                }).ToArray();
            }
        }

        public void FixLanguageSettings()
        {
            // A native level with no language set defaults to English, and English natives then
            // have translations turned off.
            if (NativeLanguage == null && LanguageLevel.IsNative)
                NativeLanguage = Language.English;

            if (NativeLanguage == Language.English) SeeTranslations = false;
        }

        public void CompactData()
        {
            // Empties the action history and the recorded event text; other data is left as it is.
            Actions.Clear();
            RecordedEventsString = "";
        }
    }
}
