/*
 * A CategoryPreview for the "People" type, fixed at three columns and at most four rows. Its
 * category header is ignored once base initialization has finished.
 */
using Domain;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Modules
{
    class FavouritePeople : CategoryPreview
    {
        public FavouritePeople() => Type = "People";

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            LikedSubjectsList.Columns = 3;
            await CategoryHeader.IgnoredAsync();
        }

        protected override int CalculateColumns() => 3;
        protected override Subject[] GetSubjects() => base.GetSubjects();
        protected override int MaxRows => 4;

        protected override async Task OnMoreTapped()
        {
            await base.OnMoreTapped();

            // The navigation cache for this type is disposed only after the base tap handling has
            // completed.
            Nav.DisposeCache(GetType());
        }
    }
}
