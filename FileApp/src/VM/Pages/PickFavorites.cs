/*
 * Lets the user like or unlike subjects of one category, narrowed by group, an optional list of
 * subject ids and a free-text query. Each stage is a derived bindable: the category type gives the
 * category, then its groups, then the chosen group's unpinned subjects, filtered, ranked and
 * capped at 500, and last the items that point back here. EnsureLoaded must run after CategoryType
 * is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class PickFavorites : ViewModel
    {
        public readonly Bindable<CategoryType> CategoryType = new();
        public readonly Bindable<int[]> PeopleIds = new();
        public readonly Bindable<string> SelectedGroup = new("All");
        public readonly Bindable<string> Query = new();

        Bindable<Category> SelectedCategory => CategoryType.Get(Category.Of);

        /// <summary>
        /// Groups with no name or no subjects are dropped, and an "All" group holding every subject
        /// of the category is put first.
        /// </summary>
        public BindableCollection<GroupPair> Groups => SelectedCategory.Get(x => x.Groups.Where(a => a.Name.HasValue()).Select(g => new GroupPair(g.Name, g.GetSubjects()))
                .Where(g => g.Subjects.Any())
            .Prepend(new GroupPair("All", x.GetSubjects())));

        public class GroupPair
        {
            public string Name { get; }
            public Subject[] Subjects { get; }

            public GroupPair(string name, Subject[] subjects)
            {
                Name = name;
                // Sorting descending by the Liked flag puts liked subjects first, because true
                // sorts above false.
                Subjects = subjects.OrderByDescending(UserSession.Current.Subjects.Liked).ToArray();
            }
        }

        /// <summary>
        /// True when only the "All" group is left, because no named group survived the filter.
        /// </summary>
        public Bindable<bool> HasNoGroups => Groups.Get(x => x.HasMany() == false);

        CollectionViewModel<Item> Subjects
            => Groups.Get(x =>
            {
                var selectedGp = x.Single(gp => gp.Name == (HasNoGroups.Value ? "All" : SelectedGroup.Value));
                var subjects = selectedGp.Subjects.Except(s => s.Pinned);

                if (PeopleIds.Value.HasAny()) subjects = subjects.Where(s => PeopleIds.Value.Contains(s.Id));

                var words = Query.Value.TrimOrEmpty().Split(' ').Trim().ToArray();
                if (words.Any())
                {
                    // Rate the results and then sort by the most relevant results based on how many words contain in the title
                    var results = new Dictionary<int, List<Subject>>();
                    subjects.Do(x =>
                    {
                        // For the query "red car", a subject whose sort key contains both words
                        // scores 2 and is listed before those scoring 1. Subjects scoring 0 are
                        // dropped. Within one score they keep their earlier liked-first order.
                        var score = words.Count(y => x.SortKey.Contains(y, false));
                        if (score == 0) return;
                        if (results.Keys.Lacks(score)) results.Add(score, new List<Subject> { x });
                        else results[score].Add(x);
                    });
                    subjects = results.OrderByDescending(x => x.Key).SelectMany(x => x.Value);
                }

                return subjects.Take(500); // Only take first x to save memory.
            });

        /// <summary>
        /// Each item gets this view model as its Parent, which Tap, TapLiked and IsLastItem depend
        /// on.
        /// </summary>
        public CollectionViewModel<Item> Items => Subjects.Get(x => x.Select(item => item.Set(a => a.Parent = this)));

        public async Task EnsureLoaded()
        {
            await Category.Load(SelectedCategory.Value);

            // Resets to "All" on every load. For a child user in the Picture category, it starts
            // on the "Cartoon" group instead.
            SelectedGroup.Set("All");
            if (CategoryType.Value == Domain.CategoryType.Picture && UserSession.Current.IsChild)
                SelectedGroup.Set("Cartoon");

            Groups.RefreshOn(Query);
            Groups.RefreshOn(SelectedGroup);
            // Refreshing SelectedGroup makes the groups and items recompute for the new selection.
            SelectedGroup.Refresh();
        }

        public void TapGroup(GroupPair group)
        {
            SelectedGroup.Set(group.Name);
        }

        void ToggleSelected(Subject subject)
        {
            var model = UserSession.Current.Subjects;

            if (model.Liked(subject)) model.Neutralize(subject);
            else
            {
                // A profession like is refused once more than two are already liked, so at most
                // three can be liked.
                if (CategoryType == Domain.CategoryType.Profession && model.Liked((CategoryType)CategoryType).Count() > 2)
                    Dialogs.Toast("You can only choose up to 3 professions.");
                else model.Like(subject);
            }
        }

        public class Item : ViewModel<Subject>
        {
            public PickFavorites Parent { private get; set; }
            public Bindable<Color> BackgroundColor => Source.Get(x => x.ParentCategory == Category.Of(Domain.CategoryType.Picture) ? PeopleBackgroundColor : OtherBackgroundColor);
            public Bindable<Color> PeopleBackgroundColor => SolveRioColors.Frame;
            public Bindable<Color> OtherBackgroundColor => IsLiked.Get(x => x ? SolveRioColors.BrandGreen : SolveRioColors.Frame);
            public Bindable<string> Image => Source.Get(x => x.GetIconNameOrImage());
            public Bindable<string> Icon => Source.Get(x => x.ParentCategory == Category.Of(Domain.CategoryType.Picture) ? "x" : "heartFilled");
            public Bindable<string> Name => Source.Get(x => x.ToString());
            public Bindable<bool> IsLiked => Source.Get(UserSession.Current.Subjects.Liked);
            public Bindable<bool> IsLastItem => Source.Get(x => Parent.Items.IndexOf(this) == Parent.Items.Count() - 1);
            public Bindable<bool> CanTranslate => Source.Get(x => x.CanTranslate);

            public void Tap()
            {
                if (Parent.CategoryType == Domain.CategoryType.Picture)
                {
                    // In the Picture category, a tap likes the subject only if it is not liked yet
                    // and never unlikes it. It then launches the subject without awaiting.
                    if (UserSession.Current.Subjects.Liked().NullOrEmpty()
                        || !UserSession.Current.Subjects.Liked().Any(x => x.Id == Source.Value.Id))
                        TapLiked();

                    Source.Value.Launch().GetAwaiter();
                    return;
                }

                TapLiked();
            }

            public void TapLiked()
            {
                Parent.ToggleSelected(Source);
                IsLiked.Refresh();
            }
        }
    }
}
