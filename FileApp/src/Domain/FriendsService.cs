/*
 * Keeps the stored friends list in step with server calls. Follow, accept and unfollow change the
 * server first; the local list is then updated and saved.
 */
namespace Domain;

using System.Threading.Tasks;
using Olive;

internal class FriendsService : PeopleService
{
    /// <summary>
    /// The base class loads and saves the list under this file name.
    /// </summary>
    private FriendsService() : base("Friends-v4.json") { }

    public static FriendsService Current = new();

    protected override PeopleSummary GetSummary(FriendSummaryData data) => FriendSummary.Of(data);

    protected override Task<FriendSummaryData[]> GetPeople() => FriendshipApis.GetFriends();

    public async Task Add(FriendSummaryData data)
    {
        if (data is null) return;
        // Appends the person without checking whether the handle is already in the list.
        Items.Set(Items.Value.Concat(data).ToArray());
        await Save();
    }

    /// <summary>
    /// Accepts a friend code: the friend the server returns is added here; gives its handle, or
    /// null when the server returns nothing.
    /// </summary>
    public async Task<string> Accept(string referralCode)
    {
        var data = await FriendshipApis.Accept(referralCode);
        if (data is null) return null;
        await Add(data);
        return data.Handle;
    }

    public async Task<bool> Follow(string followsHandle)
    {
        var status = await FriendshipApis.Follow(followsHandle);
        if (status)
        {
            // The details are fetched only after a successful follow. Add ignores a null result,
            // and true is still returned.
            var personToFollow = await FriendshipApis.GetFriend(followsHandle);
            await Add(personToFollow);
        }

        return status;
    }


    public async Task<bool> Unfollow(string followsHandle)
    {
        var status = await FriendshipApis.Unfollow(followsHandle);
        if (status)
        {
            // Removes every entry with that handle.
            Items.Set(Items.Value.Except(x => x.Handle == followsHandle).ToArray());
            await Save();
        }
        return status;
    }
}
