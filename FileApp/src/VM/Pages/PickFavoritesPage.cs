/*
 * Full-screen page that hosts a PickFavorites view model. Launch sets the category and an optional
 * subject-id filter, then slides the page in. Loading starts at navigation without being awaited,
 * and categories reload in the background when the page is left.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class PickFavoritesPage : FullScreen
    {
        public readonly PickFavorites PickFavorites = new();
        public Bindable<string> Title => PickFavorites.CategoryType.Get(x => "Favourite " + Category.Of(x).Name);

        public static Task Launch(CategoryType type, int[] peopleIds = default)
        {
            return Forward<PickFavoritesPage>(x =>
            {
                x.PickFavorites.CategoryType.Set(type);
                // A null id list becomes an empty array, which the filter treats as no filter.
                x.PickFavorites.PeopleIds.Set((peopleIds ?? []).ToArray());
            }, PageTransition.SlideLeft);
        }

        protected override void NavigationStarted()
        {
            NavigationStartedAsync();
            PickFavorites.EnsureLoaded().GetAwaiter();
        }

        protected override void LeaveStarted()
        {
            Category.LoadCategories().RunInParallel();
            base.LeaveStarted();
        }
    }
}
