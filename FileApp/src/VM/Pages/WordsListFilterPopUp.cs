/*
 * A popup for choosing the word-list sort order. Launch preselects the current order. Tapping an
 * option stores it and closes the popup, which returns that order to the awaiting caller.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class WordsListFilterPopUp : PopUpScreen<WordsListFilterPopUp, WordsListFilterPopUp.SortTypes>
    {
        /// <summary>
        /// This holds the order that TapClose returns, whether the user picked one or not.
        /// </summary>
        public readonly Bindable<SortTypes> SelectedSortType = new(SortTypes.LowestRank);

        public static Task<SortTypes> Launch(SortTypes selectedSortType) =>
             ShowPopUpWithResult(x => x.SelectedSortType.Set(selectedSortType));

        public Task TapAlphabetic() => SetSortType(SortTypes.Alphabetic);

        public Task TapHighestRank() => SetSortType(SortTypes.HighestRank);

        public Task TapLowestRank() => SetSortType(SortTypes.LowestRank);

        private Task SetSortType(SortTypes type)
        {
            SelectedSortType.Set(type);
            return TapClose();
        }

        /// <summary>
        /// Closing without a pick returns the order that was passed to Launch.
        /// </summary>
        public Task TapClose() => HidePopUpWithResult(SelectedSortType);

        /// <summary>
        /// WordsList sorts Alphabetic by word text, HighestRank by rank descending and LowestRank
        /// by rank ascending.
        /// </summary>
        public enum SortTypes
        {
            Alphabetic,
            HighestRank,
            LowestRank
        }
    }
}
