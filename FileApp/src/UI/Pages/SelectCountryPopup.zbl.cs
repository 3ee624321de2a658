/*
 * Handles the country popup. The search box refilters the list on a pool thread, and a row tap
 * records the country in SelectedCountry and re-marks every row's active state. Confirm then hands
 * that country to CountrySelected and hides the popup. Both are statics shared by every popup
 * instance, so CountrySelected must be set before Confirm is tapped, and SelectedCountry keeps its
 * value between openings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI;
using Zebble;
using Zebble.Services;

namespace UI.Pages
{
    partial class SelectCountryPopup : BaseModal
    {
        public static Country SelectedCountry;
        public static Func<Country, Task> CountrySelected;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Header.Height(0);
            SearchBox.UserTextChanged.Handle(OnSearch);
            ContinueButton.Translate();
        }

        public void SelectActiveCountry()
        {
            CountryListView.Descendents<CountryRow>().Do(x => x.SelectActive(SelectedCountry));
        }

        public Task OnSearch()
        {
            return Thread.Pool.Run(async () =>
            {
                if (SearchBox.Text.Length == 0)
                    await CountryListView.UpdateSource(Country.All);
                else
                {
                    // This is a case-insensitive substring test on EnglishName, so "ger" matches
                    // Germany; an empty box restores the full list.
                    var items = Country.All.Where(i => i.EnglishName.Contains(SearchBox.Text, StringComparison.OrdinalIgnoreCase)).ToArray();
                    await CountryListView.UpdateSource(items);
                }
            });
        }

        async Task ConfirmTapped()
        {
            await CountrySelected(SelectedCountry);
            await Nav.HidePopUp();
        }

        public partial class CountryRow
        {
            public void RowTapped()
            {
                var country = Item.Value;
                var parent = FindParent<SelectCountryPopup>();

                if (parent == null || country == null) return;

                SelectedCountry = country;
                parent.SelectActiveCountry();
            }

            public void SelectActive(Country selected)
            {
                // Rows compare by CountryCode; OnlyWhen gives the active state only to the
                // matching row and an empty state to the others.
                FindDescendent<Stack>().PseudoCssState = "active".OnlyWhen(selected.CountryCode == Item.Value.CountryCode);
            }
        }
    }
}
