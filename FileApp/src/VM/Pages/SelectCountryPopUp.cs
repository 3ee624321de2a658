/*
 * Shows a popup whose country list is recomputed from the Query text: an empty query lists every
 * country, any other text lists the English-name search results. Launch opens it with an empty
 * query. Tapping a row writes that country into the account's SelectedCountry, which recolours the
 * highlighted row, and then closes the popup.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Popup listing the countries, filtered by the query; a tap sets the country of My account.
    /// </summary>
    class SelectCountryPopUp : ModalScreen
    {
        public readonly Bindable<string> Query = new();

        public CollectionViewModel<Item> Items
        {
            get => Query.Get<string, Country, Item>(x => !x.IsEmpty() ? Country.SearchByEnglishName(x) : Country.All);
        }

        /// <summary>
        /// This is read from the shared MyAccount on each access, so every row compares itself
        /// against the same bindable.
        /// </summary>
        static Bindable<Country> Selected => The<MyAccount>().SelectedCountry;

        public static Task Launch() => ShowPopUp<SelectCountryPopUp>(x => x.Query.Set(""));

        public class Item : ViewModel<Country>
        {
            public Bindable<string> FlagImage => Source.Get(x => x.FlagImage);
            public Bindable<string> EnglishName => Source.Get(x => x.EnglishName);
            public Bindable<Color> BackgroundColor => Selected.Get(x => Source.Value.Equals(x) ? SolveRioColors.Shade1 : SolveRioColors.Transparent);

            public async Task Tap()
            {
                Selected.Set(Source.Value);
                await HidePopUp();
            }
        }

        public Task TapClose() => HidePopUp();
    }
}
