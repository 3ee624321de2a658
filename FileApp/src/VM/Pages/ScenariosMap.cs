/*
 * Page model for the map of scenario categories and their contexts. Launch loads the user's
 * scenario knowledge, fills the categories from Current and flips Refreshed. The nested item
 * models read Knowledge, Recommended and Refreshed from the shared map instance to show
 * completion, the active context and locks. Entering a context opens its lessons when it is free
 * or the user has pro, and otherwise opens the purchase flow.
 */
namespace VM.Pages
{
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;
    using Olive;
    using VM.Components;
    using Zebble.Mvvm;
    using Domain;
    using static Domain.Scenarios;
    using static Domain.Feature;

    class ScenariosMap : FullScreen
    {
        private readonly AnalyticsScope Onboarding;
        private readonly AnalyticsScope Navigation;

        public readonly Bindable<Domain.Scenarios.Knowledge> Knowledge;
        public readonly CollectionViewModel<CategoryItem> Categories;
        public readonly Bindable<bool> Refreshed;

        /// <summary>
        /// Walks every category's contexts in order and picks the first one the knowledge does not
        /// mark completed. It is null when all are completed.
        /// </summary>
        public Bindable<Context> Recommended
        {
            get => Knowledge.Get(x => Current.Categories.SelectMany(y => y.Contexts).FirstOrDefault(y => !x.Completed(y)));
        }

        public static Task Launch() => Launch(PageTransition.None);

        public static Task Launch(PageTransition transition)
        {
            return Forward<ScenariosMap>(x =>
            {
                x.Knowledge.Set(UserSession.Current.ScenariosKnowledge);
                x.Categories.Replace(Current.Categories);
                // Flipping the flag gives it a new value on every launch, which the RefreshOn
                // bindings in ContextItem follow to recompute.
                x.Refreshed.Set(!x.Refreshed);

            }, transition);
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            The<BottomTabs>().TapScenarionsMap();
            Analytics.Record(Onboarding, "enter");
            Analytics.Record(Navigation, "map");
        }

        public Task Go(Context context)
        {
            // A locked context sends the user to buy instead of opening it.
            if (context.IsFree || BillingContext.Current.HasPro()) return ContextLessons.Launch(context);
            else return Lessons.Buy();
        }

        public async Task TapBack()
        {
            await VM.StartUp.GoHome();
        }

        public class CategoryItem : ViewModel<Domain.Scenarios.Category>
        {
            /// <summary>
            /// Resolves the shared map instance when the item is created, so items read that
            /// instance's Knowledge and Refreshed.
            /// </summary>
            ScenariosMap ParentViewModel = The<ScenariosMap>();

            public CollectionViewModel<ContextItem> Contexts
            {
                get
                {
                    // A new collection is built from the category's contexts on each read of
                    // Contexts.
                    var result = new CollectionViewModel<ContextItem>();
                    result.Replace(Source.Get(x => x.Contexts).Value);

                    return result;
                }
            }

            public Bindable<string> Name => Source.Get(x => x.Name);
        }

        public class ContextItem : ViewModel<Context>
        {
            ScenariosMap ParentViewModel = The<ScenariosMap>();

            public void Enter() => ParentViewModel.Go(Source);

            public Bindable<string> ImageUrl => Source.Get(x => x.ImageUrl());
            public Bindable<bool> IsRequired => Source.Get(x => !x.IsFree);
            public Bindable<string> Name => Source.Get(x => x.Name);
            public Bindable<string> Completion => Source.Get(x =>
            {
                // The text covers three cases. A null context or one with no conversations shows
                // "Nothing here". If every conversation is completed, it shows "All done ✓".
                // Otherwise it shows a count, for example 2 of 5 completed gives "2 of 5
                // completed".
                if (x == null || x.Conversations.None()) return "Nothing here";

                var done = x.Conversations.Count(ParentViewModel.Knowledge.Value.Completed);
                if (done == x.Conversations.Length) return "All done ✓";
                else return $"{done} of {x.Conversations.Length} completed";
            }).RefreshOn(ParentViewModel.Refreshed);

            /// <summary>
            /// True only for the context that Recommended currently picks.
            /// </summary>
            public Bindable<bool> IsActive => Source.Get(x => ParentViewModel.Recommended.Value == x).RefreshOn(ParentViewModel.Refreshed);
            public Bindable<bool> IsCompleted => Source.Get(x => ParentViewModel.Knowledge.Value.Completed(x)).RefreshOn(ParentViewModel.Refreshed);
            /// <summary>
            /// True only for the last context in its category.
            /// </summary>
            public Bindable<bool> IsIgnored => Source.Get(x => x.Category.Contexts.Last() == x);
        }
    }
}
