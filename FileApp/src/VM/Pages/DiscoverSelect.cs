/*
 * Lists the user's favourite subjects, split into outstanding and completed, each shown as an Item
 * with word-progress counts. Subjects is the only stored collection, and every other collection
 * and flag is derived from it through Get. The subject list is rebuilt when navigation starts and
 * whenever liked subjects change while the page is open. LeaveStarted removes that change handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Components;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    partial class DiscoverSelect : FullScreen
    {
        readonly AnalyticsScope OnboardingScope;

        readonly BindableCollection<Subject> Subjects;
        /// <summary>
        /// Hash of the last list put into Subjects, so an unchanged list is not replaced.
        /// </summary>
        string renderedSubjects;
        BindableCollection<SubjectCount> SubjectCounts => Subjects.Get(x => x.Select(SubjectCount.Of));
        public CollectionViewModel<Item> Outstanding => SubjectCounts.Get(x => x.Except(s => s.IsCompleted).Select(v => v.Subject));
        /// <summary>
        /// Liked subjects come first, because IsFalse gives false for them and false sorts first;
        /// ties are ordered by name.
        /// </summary>
        public CollectionViewModel<Item> Completed => SubjectCounts.Get(x => x.Where(s => s.IsCompleted).Select(v => v.Subject).OrderBy(a => a.IsLiked.IsFalse()).ThenBy(b => b.Name));
        public Bindable<bool> HasCompleted => Completed.Get(x => x.Any());
        public Bindable<bool> HasSubjects => Subjects.Get(x => x.Any());

        public static Task Launch() => Go<DiscoverSelect>();

        void RefreshSubjects()
        {
            var subjects = UserSession.Current.Subjects.AllFavourites()
                .Where(x => x.GetWords().HasAny() || x.CustomWordListId == "0").ToArray();
            var knowledge = UserSession.Current.Knowledge;
            // Joins each subject's render key with "|" and hashes the result, so a change in any
            // subject's key or in the order of subjects gives a new signature.
            var signature = subjects.Select(x => RenderKey(x, knowledge)).ToString("|").ToSimplifiedSHA1Hash();
            if (renderedSubjects == signature) return;

            Subjects.Replace(subjects);
            renderedSubjects = signature;
        }

        protected override void NavigationStarted()
        {
            base.NavigationStarted();
            // The handler is added inside the background action, after the first refresh.
            Thread.Pool.RunActionOnNewThread(() =>
            {
                RefreshSubjects();
                The<BottomTabs>().TapDiscoverSelect();
                Domain.Analytics.Record(OnboardingScope, "Enter", null);
                Personalization.LikedSubjectsChanged += RefreshSubjects;
            });
        }

        protected override void LeaveStarted()
        {
            // The handler is removed before the base leave logic runs, so no refresh happens after
            // leaving.
            Personalization.LikedSubjectsChanged -= RefreshSubjects;
            base.LeaveStarted();
        }

        static Task TapItem(Subject subject) => subject.Launch();

        public Task TapMap() => WordListFullMap.Launch();

        public Task TapMyInterests() => MyInterests.Launch();

        class SubjectCount
        {
            public Subject Subject;
            public bool IsCompleted;

            public static SubjectCount Of(Subject subject) => new()
            {
                Subject = subject,
                IsCompleted = subject.GetWords().None(UserSession.Knowledge.IsUncertain)
            };
        }

        public class Item : ViewModel<Subject>
        {
            static User User => UserSession.Current;

            public Bindable<bool> IsAll => Source.Get(x => x.IsAll());
            public Bindable<string> IconName => Source.Get(x => x.IconName);
            public Bindable<string> Image => Source.Get(x => x.GetImage());
            public Bindable<string> Title => Source.Get(x => x.ToString());
            BindableCollection<Word> Words => Source.Get(x => x.GetWords());
            public Bindable<int> TotalCount => Words.Get(x => x.Count);

            public Bindable<int> KnownCount => Words.Get(x => CountWithin(User.Known.All, x));

            public Bindable<int> LearningCount => Words.Get(x =>
            {
                var quick = x.ToHashSet();
                // Counts learnings for words in this subject that are ever learnt and not
                // certainly known.
                return User.Learnings.Values.Where(y => quick.Contains(y.Word))
                    .Except(User.Knowledge.CertainlyIncludes).Count(a => a.EverLearnt());
            });

            /// <summary>
            /// Learning words are subtracted from the unknown count, so they are not counted twice.
            /// </summary>
            public Bindable<int> UnknownCount => Words.Get(x => CountWithin(User.Unknown.All, x) - LearningCount);
            public Bindable<bool> IsCompleted => Words.Get(x => x.None(UserSession.Knowledge.IsUncertain));

            static int CountWithin(IDictionary<int, Word> bag, IList<Word> ids) => ids.Count(x => bag.ContainsKey(x.ID));

            public Bindable<string> UncoveredCount => Words.Get(x =>
            {
                if (x.None()) return "Not started";
                var progress = x.Except(UserSession.Knowledge.IsUncertain).Count();
                // Rounds down, so 3 certain words out of 7 gives 42.86, shown as "42%"; at 100 the
                // text is suppressed.
                var percent = (int)progress.AsPercentageOf(x.Count).RoundDownToNearest(1);
                return $"{percent}%".OnlyWhen(percent != 100);
            });

            public Bindable<string> WordCount => Words.Get(x => "word".ToCountString(x.Count, "N0"));

            public void Tap() => TapItem(Source);
        }
    }
}
