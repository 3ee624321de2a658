/*
 * Exercises friends, progress milestones, app links and reminder notifications on a simulated
 * phone, driving it with text commands and searching the returned screen text. Part narrows a
 * screen to one view and its children, using the indentation of the screen dump, so an assertion
 * only matches text inside that view. Each test starts from an account at Home from
 * AccountTests.AtHome; app links are opened by appending a route to Link.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>Friends, progress and milestones, app links, reminders and notifications, through the app's own pages.</summary>
public class SocialTests
{
    /// <summary>
    /// Each test appends a route after the '#', for example Link + "settings".
    /// </summary>
    const string Link = "open https://app.example/app#";

    /// <summary>The lines of the screen that show the view of this type, with what it holds.</summary>
    static string Part(string screen, string view)
    {
        // Takes the first line whose trimmed text starts with view, then every following line
        // indented deeper than it, stopping at the first line at the same or lesser indent. For
        // example, with lines "  A", "    B", "    C", "  D" and view "A", depth is 2 and the
        // result is A, B and C.
        var lines = screen.Split('\n');
        var start = Array.FindIndex(lines, x => x.TrimStart().StartsWith(view));
        // When no line matches, the result is empty rather than an exception.
        if (start < 0) return "";
        var depth = lines[start].Length - lines[start].TrimStart().Length;
        return string.Join("\n", lines.Skip(start).TakeWhile((x, i) => i == 0 || x.Length - x.TrimStart().Length > depth));
    }

    [Fact]
    public void People_nearby_are_listed_on_Home_and_one_followed_from_their_profile_joins_the_Friends_League()
    {
        using var phone = AccountTests.AtHome("nearby.reader@example.com", out _);

        var nearby = Part(phone.Do("tap People Nearby"), "FriendsAndPeopleComponent");
        Assert.Contains("Regular \"Sam\"", nearby);
        // AllOutput holds everything the phone printed so far, including server lines, not just
        // the last screen.
        Assert.DoesNotContain("[server] 404", phone.AllOutput);

        var profile = phone.Do("tap FriendsAndPeopleComponent > Sam");
        Assert.True(Phone.Shows(profile, "FriendProfile"), profile);
        Assert.Contains("Light \"sam\"", profile);
        Assert.Contains("Your friend uncovered 3 words.", profile);
        // The screen returned by the Follow tap already shows the button relabelled Unfollow.
        Assert.Contains("#FollowButton \"Unfollow\"", phone.Do("tap Follow"));

        phone.Do("back");
        var friends = Part(phone.Do("tap Friends League"), "FriendsAndPeopleComponent");
        Assert.Contains("Regular \"Sam\"", friends);
        Assert.DoesNotContain("NoPeople", friends);
    }

    [Fact]
    public void A_user_accepts_the_invitation_code_of_another_and_codes_that_are_not_valid_are_refused()
    {
        using var phone = AccountTests.AtHome("inviter@example.com", out _);
        // Group 1 captures the word characters between the quotes of the Code label.
        var code = Regex.Match(phone.Do("tap Add friends"), "Bold #Code \"(\\w+)\"").Groups[1].Value;
        phone.Do("back");
        phone.Do(Link + "settings");
        phone.Do("tap Logout");
        // Logout asks for confirmation, so the Start page appears only after OK.
        Assert.True(Phone.Shows(phone.Do("tap OK"), "Start"));

        // A second account is registered, confirmed with the PIN sent to it, and taken back to
        // where Add friends is reachable.
        AccountTests.Register(phone, "invitee@example.com");
        phone.Do($"type Security PIN = {AccountTests.PinSentTo(phone, "invitee@example.com")}");
        phone.Do("tap Log in");
        phone.Do("tap Yes, I'm in");
        phone.Do("tap BackIcon");
        var own = Regex.Match(phone.Do("tap Add friends"), "Bold #Code \"(\\w+)\"").Groups[1].Value;
        // Each account gets its own code, so the invitee's code differs from the inviter's.
        Assert.NotEqual(code, own);

        phone.Do("type FriendCode = abc");
        // A malformed code gets the referral message, while the user's own code gets the
        // invitation message.
        Assert.Contains("The referral code is not valid.", phone.Do("tap plus"));
        phone.Do($"type FriendCode = {own}");
        Assert.Contains("This invitation is not valid.", phone.Do("tap plus"));

        phone.Do($"type FriendCode = {code}");
        var profile = phone.Do("tap plus");
        Assert.True(Phone.Shows(profile, "FriendProfile"), profile);
        // The new friend's profile shows the inviter's code as its handle.
        Assert.Contains($"Light \"{code}\"", profile);
        Assert.Contains("Now you have a new friend.", profile);
    }

    [Fact]
    public void The_More_of_People_Nearby_opens_My_Progress_whose_milestones_are_described_and_the_reached_one_claimed()
    {
        using var phone = AccountTests.AtHome("progress.reader@example.com", out _);
        phone.Do("tap People Nearby");
        var progress = phone.Do("tap FriendsAndPeopleComponent > More");
        Assert.True(Phone.Shows(progress, "MyAccount"), progress);
        Assert.Contains("Bold \"Uncover first 100 words\"", progress);
        Assert.Contains("Regular \"Sam\"", progress);
        Assert.Contains("Regular \"You\"", progress);

        Assert.True(Phone.Shows(phone.Do("tap Continue"), "Milestones"));
        Assert.Contains("Become an official WordUpper by uncovering 100 words!", Part(phone.Do("tap QuestionImage"), "MilestoneDescriptionPopUp"));
        phone.Do("back");
        // Claim opens the DailyGoal page, and going back shows the button now labelled Claimed.
        Assert.True(Phone.Shows(phone.Do("tap Claim"), "DailyGoal"));
        Assert.Contains("#ClaimButton \"Claimed\"", phone.Do("back"));
    }

    [Fact]
    public void App_links_open_their_pages_and_a_friend_link_accepts_the_friend()
    {
        using var phone = AccountTests.AtHome("links.reader@example.com", out _);

        var profile = phone.Do(Link + "friend/sam");
        Assert.True(Phone.Shows(profile, "FriendProfile"), profile);
        Assert.Contains("Now you have a new friend.", profile);

        // Each route is paired with the page it must open; continue and my-account both land on
        // Home.
        foreach (var (link, page) in new[] { ("personalization", "MyAccount"), ("settings", "Preferences"), ("continue", "Home"), ("discover", "Discover"),
            ("my-account", "Home"), ("scenarios", "Scenarios"), ("chat", "Friends"), ("promote", "Membership") })
        {
            var screen = phone.Do(Link + link);
            // The route and the whole screen go into the failure message, so a wrong page can be
            // identified.
            Assert.True(Phone.Shows(screen, page), link + ":\n" + screen);
        }

        // The custom list link is expected to answer with the Pro prompt instead of opening the
        // list.
        Assert.Contains("Get Pro to share your word lists with friends.", phone.Do(Link + "custom-list?handle=sam&customList=Favourite"));
    }

    [Fact]
    public void Reminder_times_chosen_in_Settings_are_scheduled_and_a_tapped_notification_does_its_action_and_is_dismissed()
    {
        using var phone = AccountTests.AtHome("reminded.reader@example.com", out _);

        phone.Do(Link + "settings");
        phone.Do("tap Reminders");
        Assert.Contains("BigTitle \"Around lunchtime\"", Part(phone.Do("tap Around lunchtime?"), "ReminderPopUp"));
        // The picker cells are tapped as hour, minute, AM or PM, then OK; 07, 30 and PM should
        // read 19:30 in 24-hour form.
        foreach (var cell in new[] { "07", "30", "PM", "OK" }) phone.Do("tap " + cell);
        Assert.Contains("Value \"19:30", phone.Do("tap Continue"));
        // The message asserted absent is the one shown when no notification with that id was
        // scheduled.
        Assert.DoesNotContain("No notification has the id", phone.Do("notification 1"));

        phone.Do("notification INS");
        Assert.Contains("[phone] OpenBrowser https://instagram.com/", phone.AllOutput);
        // After the notification's action ran, Home no longer offers Open Instagram.
        Assert.DoesNotContain("Open Instagram", phone.Do(Link + "continue"));
    }

    [Fact]
    public void A_reminder_set_to_12_30_AM_is_kept_at_half_past_midnight()
    {
        using var phone = AccountTests.AtHome("midnight.reader@example.com", out _);

        phone.Do(Link + "settings");
        phone.Do("tap Reminders");
        phone.Do("tap In bed?");
        foreach (var cell in new[] { "12", "30", "AM", "OK" }) phone.Do("tap " + cell);
        // 12 AM maps to hour 00, so 12:30 AM must read 00:30 and not 12:30.
        Assert.Contains("Value \"00:30", phone.Do("tap Continue"));
    }
}
