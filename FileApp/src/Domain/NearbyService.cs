/*
 * Singleton list of nearby people for one country code, which starts as the session user's own
 * code. It is cached under the file name passed to the base. SetCountry awaits the base Refresh
 * only when the code changes, and GetPeople fetches people for the stored code.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace Domain;

public class NearbyService : PeopleService
{
    public static NearbyService Current = new();
    string CountryCode = ((UserInfo)UserSession.Current).CountryCode;

    private NearbyService() : base("Nearbys-v4.json") { }

    public async Task SetCountry(string countryCode)
    {
        if (CountryCode?.Equals(countryCode, false) == true)
            return;

        CountryCode = countryCode;
        await Refresh();
    }

    protected override PeopleSummary GetSummary(FriendSummaryData data) => NearBySummary.Of(data);

    protected override Task<FriendSummaryData[]> GetPeople() => FriendshipApis.GetNearbyPeople(CountryCode);
}
