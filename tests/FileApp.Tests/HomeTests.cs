using Xunit;

namespace FileApp.Tests;

/// <summary>Home, the first page of a registered user, with its components.</summary>
public class HomeTests
{
    [Fact]
    public void A_new_user_who_signs_up_reaches_Home_with_the_words_uncovered_and_the_jobs_it_leads_to()
    {
        using var phone = AccountTests.AtHome("home.reader@example.com", out var home);

        Assert.True(Phone.Shows(home, "Home"), home);
        foreach (var part in new[] { "AccountSummary", "ReviewComponent", "DiscoverComponent", "PracticeComponent", "WordListsComponent", "FriendsAndPeopleComponent" })
            Assert.Contains(part, home);

        var favourite = phone.Do("tap Favourite"); // a new user's list, still empty
        Assert.True(Phone.Shows(favourite, "WordsList"), favourite);
    }
}
