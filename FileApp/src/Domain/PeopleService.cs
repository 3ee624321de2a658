namespace Domain;

using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Olive;

/// <summary>
/// A list of people from the friends service (the user's friends, people nearby), kept in a file of
/// its own so the list shows at once and when offline.
/// </summary>
public abstract class PeopleService
{
    readonly string FileName;

    public readonly Bindable<FriendSummaryData[]> Items = new(new FriendSummaryData[0]);

    protected PeopleService(string fileName)
    {
        FileName = fileName;
        Items.Set(Load());
    }

    FileInfo File => StorageManager.Cache.GetFile(FileName);

    protected abstract PeopleSummary GetSummary(FriendSummaryData data);

    protected abstract Task<FriendSummaryData[]> GetPeople();

    /// <summary>
    /// The people and the user's own row by their progress this week, most first, each with its
    /// position from 1; none while there is nobody else.
    /// </summary>
    public PeopleSummary[] Summaries => Items.Value.None() ? new PeopleSummary[0] : Items.Value.Select(GetSummary)
        .Concat(UserSummary.Of(UserSession.Current)).OrderByDescending(x => x.CurrentWeekProgress)
        .Select((x, index) => { x.Position = index + 1; return x; }).ToArray();

    /// <summary>
    /// Takes the list from the service and keeps it. When the service can't be reached, the kept
    /// list stays.
    /// </summary>
    public async Task Refresh()
    {
        try
        {
            var people = await GetPeople();
            if (people is null) return;
            Items.Set(people);
            await Save();
        }
        catch (System.Exception ex) { Log.For(this).Warning("Failed to refresh " + FileName + ": " + ex.Message); }
    }

    protected Task Save() => File.WriteAllTextAsync(JsonConvert.SerializeObject(Items.Value));

    FriendSummaryData[] Load()
    {
        try { return File.Exists() ? JsonConvert.DeserializeObject<FriendSummaryData[]>(File.ReadAllText()) ?? new FriendSummaryData[0] : new FriendSummaryData[0]; }
        catch { return new FriendSummaryData[0]; }
    }

    public Task DeleteCache()
    {
        if (File.Exists()) File.Delete();
        Items.Set(new FriendSummaryData[0]);
        return Task.CompletedTask;
    }
}
