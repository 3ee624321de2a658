/*
 * Mirrors the user's custom word lists as subjects in the single group of the Custom category and
 * keeps the two in step. On first use of the class, the static constructor subscribes to the
 * current session's CustomSenseLists and to CustomWordList.WordListChanged. Each change adds,
 * removes or rebuilds subjects, and Save then rebuilds LikedStuff, raises LikedSubjectsChanged and
 * writes the user file. Load builds the category itself, and the registry must hold a Custom
 * category before any of these events arrive.
 */
using Olive;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;

namespace Domain
{
    public static class CustomWordListsOperator
    {
        /// <summary>
        /// Set by every CreateNewSubject call: the list's ID when that list is the default one, and
        /// "0" otherwise.
        /// </summary>
        static string FavoriteWordListId;
        static List<Subject> Subjects => Personalization.GetCategory(CategoryType.Custom)?.Groups.FirstOrDefault()?.Subjects;
        static Subject FavoriteSubject => Personalization.GetCategory(CategoryType.Custom).GetSubjects().FirstOrDefault(x => x.CustomWordListId == FavoriteWordListId);

        static CustomWordListsOperator()
        {
            UserSession.Current.CustomSenseLists.CollectionChanged += OnCustomSenseListsChanged;
            CustomWordList.WordListChanged += OnWordListChanged;
        }

        private static void OnWordListChanged(object sender, System.EventArgs args)
        {
            RefreshCustomSubject(sender as CustomWordList);
        }

        private static void OnCustomSenseListsChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add: args.NewItems.Cast<CustomWordList>().Do(AddNewCustomSubject); break;
                case NotifyCollectionChangedAction.Remove: args.OldItems.Cast<CustomWordList>().Do(RemoveCustomSubject); break;
                // ObservableCollection leaves OldItems null on Clear, so a Reset drops every
                // subject whose list is no longer in the collection.
                case NotifyCollectionChangedAction.Reset: Subjects.RemoveWhere(x => GetWordList(x) == null); Save(); break;
                // Replace removes the old lists' subjects and then rebuilds the new ones. Move
                // only rebuilds, and because rebuilding re-adds the subject, it ends up last in
                // the group.
                case NotifyCollectionChangedAction.Replace: args.OldItems.Cast<CustomWordList>().Do(RemoveCustomSubject); args.NewItems.Cast<CustomWordList>().Do(RefreshCustomSubject); break;
                case NotifyCollectionChangedAction.Move: args.NewItems.Cast<CustomWordList>().Do(RefreshCustomSubject); break;
                default: break;
            }
        }

        static void Save()
        {
            var customWordList = Personalization.GetCategory(CategoryType.Custom);
            if (customWordList == null) return;
            RefreshLikedStuff(customWordList);
            UserSession.SaveUserFile();
        }

        /// <summary>
        /// Only lists that are the default list or hold words become subjects; the result has Id 99
        /// and one group named Custom Group.
        /// </summary>
        public static Category Load()
        {
            var customWordCategory = new Category
            {
                Name = "Custom Word Lists",
                Id = 99,
            };
            customWordCategory.Groups = new List<GroupMapping>(1) {
                new GroupMapping
                {
                    Name = "Custom Group",
                    Subjects = UserSession.Current.CustomSenseLists
                        .Where(x => x.IsDefault() || x.WordsSense.Any())
                        .Select(x => CreateNewSubject(x, customWordCategory))
                        .OrderByDescending(x => x.CustomWordListId == FavoriteWordListId).ToList()
                }
            };
            RefreshLikedStuff(customWordCategory);

            return customWordCategory;
        }

        private static void RefreshLikedStuff(Category customWordCategory)
        {
            customWordCategory?.LikedStuff.Clear();
            // Subjects with words or a default list count as liked, the default one first and the
            // rest by name. For example, lists Default (empty), Zoo (no words) and Travel (3
            // words) give Default, Travel.
            customWordCategory?.LikedStuff.AddRange(customWordCategory.GetSubjects().Where(x => x.GetWords().Length > 0 || GetWordList(x).IsDefault()).OrderByDescending(x => GetWordList(x).IsDefault()).ThenBy(x => x.Name));
            Personalization.OnLikedSubjectsChanged();
        }

        private static Subject CreateNewSubject(CustomWordList list, Category parent = null)
        {
            FavoriteWordListId = list.IsDefault() ? list.ID : "0";
            // The icon is a filled heart when the name starts with Favo; otherwise it is the AI
            // image of the word with the smallest Rank, or null when the list has no words.
            return new Subject
            {
                Name = list?.Name ?? string.Empty,
                WordsSense = new SubjectWordList(list),
                IsLiked = true,
                Details = new SubjectDetail(),
                ParentCategory = parent ?? Personalization.GetCategory(CategoryType.Custom),
                CustomWordListId = list.ID,
                IconName = list?.Name?.StartsWith("Favo") == true ? "heartFilled" : list.WordsSense.Values.OrEmpty().WithMin(x => x?.Rank)?.GetAiImageUrl()
            };
        }

        private static void AddNewCustomSubject(CustomWordList list)
        {
            Subjects.Add(CreateNewSubject(list));
            Save();
        }

        private static void RemoveCustomSubject(CustomWordList list)
        {
            Subjects.RemoveWhere(x => x.CustomWordListId == list.ID);
            Save();
        }

        private static void RefreshCustomSubject(CustomWordList list)
        {
            // Lists without a name are ignored. Otherwise the subject is removed and recreated,
            // which saves twice and moves it to the end of the group.
            if (string.IsNullOrEmpty(list.Name)) return;

            RemoveCustomSubject(list);
            AddNewCustomSubject(list);
        }

        public static Subject GetSubject(CustomWordList list) => Personalization.GetCategory(CategoryType.Custom).GetSubjects().FirstOrDefault(x => x.CustomWordListId == list.ID);
        public static CustomWordList GetWordList(Subject subject) => UserSession.Current.CustomSenseLists.FirstOrDefault(x => x.ID == subject.CustomWordListId);
        /// <summary>
        /// The match is exact, so case and surrounding spaces count: Travel and travel are both
        /// accepted as unique.
        /// </summary>
        public static bool IsUniqueName(string name) => Subjects.Select(x => x.Name).Lacks(name, trimAndIgnoreCasing: false);
    }
}
