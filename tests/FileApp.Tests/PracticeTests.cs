using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>
/// Practice and review (Home's "Today's Reviews" -> Challenge and its cards, GoalPopUp, hearts, EarnHearts)
/// and the ads shown to a user without Pro.
/// </summary>
public class PracticeTests
{
    /// <summary>
    /// A registered user who learnt the words apple, book, water and travel yesterday (the app asks
    /// a word back a day after it was learnt; a day can't pass in a test, so the saved learnings are
    /// dated a day back) opens the app today and stands at Home. The phone keeps the data folder.
    /// </summary>
    static Phone ReturningUser(string email, string folder, out string home) => ReturningUser(email, folder, "3-4|6-7", "1-2|5|8", new[] { 1, 2, 5, 8 }, out home);

    /// <summary>A returning user who knew these words, has these to learn (as marked in Discover) and learnt these yesterday.</summary>
    static Phone ReturningUser(string email, string folder, string knew, string toLearn, int[] learntYesterday, out string home)
    {
        using (var first = new Phone(folder))
        {
            AccountTests.Register(first, email);
            first.Do($"type Security PIN = {AccountTests.PinSentTo(first, email)}");
            first.Do("tap Log in");
            first.Do("tap Yes, I'm in");
            first.Do("tap BackIcon");
        }

        var file = Path.Combine(folder, "User-file-v1.json");
        var user = JsonNode.Parse(File.ReadAllText(file))!;
        var yesterday = (DateTime.Today - new DateTime(2018, 1, 1)).Days - 1;
        user["KnownWordIds"] = knew;
        user["UnknownWordIds"] = toLearn;
        user["Learnings"] = string.Join(",", learntYesterday.Select(x => $"{x}|{yesterday}|0-{yesterday}|0|1"));
        File.WriteAllText(file, user.ToJsonString());

        var phone = new Phone(folder);
        home = phone.Do("tap XIcon"); // the plans page shown to a user without Pro once a day
        return phone;
    }

    static string NewFolder() => Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));

    /// <summary>Opens today's reviews and closes the pop-up of today's free hearts, shown a second after.</summary>
    static string StartReviews(Phone phone)
    {
        phone.Do("tap Start");
        for (var tries = 0; ; tries++)
        {
            Thread.Sleep(500);
            var screen = phone.Do("tap Awesome");
            if (!screen.Contains("Nothing on screen") || tries == 6) return screen;
        }
    }

    /// <summary>Word text -> meaning, from the app's word list in the data folder.</summary>
    static Dictionary<string, string> Meanings(Phone phone) => File.ReadAllLines(Path.Combine(phone.DataFolder, "Words-v14.txt"))
        .Select(x => x.Split('|')).ToDictionary(x => x[2], x => x[4], StringComparer.OrdinalIgnoreCase);

    /// <summary>The choice that answers the card on screen (a word's meaning, or the word of a meaning), or else the first other one.</summary>
    static string Choice(string screen, Dictionary<string, string> meanings, bool right)
    {
        var word = Regex.Match(screen, "WordText \"([^\"?]+)\\?\"").Groups[1].Value;
        var definition = Regex.Match(screen, "DefinitionText \"([^\"]+)\"").Groups[1].Value;
        var answer = word.Length > 0 ? meanings[word] : meanings.First(x => x.Value == definition).Key;
        var choices = Regex.Matches(screen, "#ContentValue \"([^\"]*)\"").Select(x => x.Groups[1].Value).ToArray();
        return right ? choices.First(x => x.Equals(answer, StringComparison.OrdinalIgnoreCase))
            : choices.First(x => !x.Equals(answer, StringComparison.OrdinalIgnoreCase));
    }

    static string Hearts(string screen) => Regex.Match(screen, "EarnedHearts\\n\\s+Icon\\n\\s+Regular \"(\\d+)\"").Groups[1].Value;

    /// <summary>Taps a choice after a user's moment of reading (the next card is made ready half a second after a card shows).</summary>
    static string Answer(Phone phone, string screen, bool right)
    {
        var choice = Choice(screen, Meanings(phone), right);
        Thread.Sleep(1200);
        return phone.Do("tap " + choice);
    }

    [Fact]
    public void A_user_reviews_the_words_due_today_from_Home_and_finishes_the_deck()
    {
        var folder = NewFolder();
        try
        {
            using var phone = ReturningUser("review.reader@example.com", folder, out var home);
            Assert.Matches("Today's Reviews[\\s\\S]*Bold \"4\"", home);

            var screen = StartReviews(phone);
            Assert.Matches("GoalPopUp[\\s\\S]*Keep going![\\s\\S]*Achieved \\d+% of your daily target.", phone.Do("tap DailyProgress"));
            screen = phone.Do("tap XIcon");
            for (var card = 0; card < 4; card++)
            {
                Assert.True(Phone.Shows(screen, "Challenge"), screen);
                screen = Answer(phone, screen, right: true);
            }

            Assert.Contains("You've completed your daily reviews.", screen);
            Assert.Equal("3", Hearts(screen));
            home = phone.Do("tap XIcon");
            Assert.Matches("Today's Reviews[\\s\\S]*Bold \"✓\"", home);
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }

    [Fact]
    public void A_new_user_with_no_words_due_is_sent_from_the_reviews_to_Discover()
    {
        using var phone = AccountTests.AtHome("empty.reader@example.com", out _);
        var screen = phone.Do("tap Start");
        Assert.True(Phone.Shows(screen, "Challenge"), screen);
        Assert.Contains("EmptyCard", screen);
        Thread.Sleep(1200);
        screen = phone.Do("tap Continue");
        Assert.True(Phone.Shows(screen, "Discover"), screen);
    }

    [Fact]
    public void Each_Not_Sure_costs_a_heart_and_a_user_out_of_hearts_watches_an_ad_to_earn_one()
    {
        var folder = NewFolder();
        try
        {
            using var phone = ReturningUser("hearts.reader@example.com", folder, out _);
            var screen = StartReviews(phone);

            foreach (var left in new[] { "2", "1", "0" })
            {
                // "Not Sure?" opens the word to learn it again; closing it goes back to the next card.
                Thread.Sleep(1200);
                Assert.True(Phone.Shows(phone.Do("tap Not Sure?"), "NewLearn"));
                screen = phone.Do("tap XIcon");
                if (screen.Contains("ReviewPromptPopUp")) { phone.Do("back"); screen = phone.Do("tap XIcon"); }
                Assert.Equal(left, Hearts(screen));
            }

            Thread.Sleep(1200);
            screen = phone.Do("tap Not Sure?");
            Assert.True(Phone.Shows(screen, "EarnHearts"), screen);
            Assert.Contains("You've ran out of hearts!", screen);

            // The ad comes from the ads list on the CDN; it can be closed only after 15 seconds.
            screen = phone.Do("tap Watch Ads");
            Assert.True(Phone.Shows(screen, "DirectVideoAd"), screen);
            Assert.Contains("Sample Travel", screen);
            Assert.DoesNotContain("XIcon", screen);
            phone.Do("tap Open");
            Assert.Contains("\"AdsID\":\"sample-rewarded-ad\",\"Watched\":false,\"Clicked\":true", phone.AllOutput);

            Thread.Sleep(15_500);
            screen = phone.Do("tap XIcon");
            Assert.True(Phone.Shows(screen, "EarnHearts"), screen);
            Assert.Contains("You have 1 heart", screen);
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }

    [Fact]
    public void A_user_without_Pro_is_offered_an_ad_on_the_tenth_practice_card()
    {
        var folder = NewFolder();
        try
        {
            using var phone = ReturningUser("ads.reader@example.com", folder, "", "1-8", Array.Empty<int>(), out _);
            var screen = phone.Do("tap Learn");

            // Learning each word (its card, the word's pages, "Next Word") and answering its challenges.
            for (var step = 0; step < 40 && !screen.Contains("SolveRio Basic"); step++)
            {
                var command = new[] { "Next Word", "Done", "Continue" }.FirstOrDefault(x => screen.Contains($"Button \"{x}\""));
                if (screen.Contains("ReviewPromptPopUp")) screen = phone.Do("back");
                else if (Phone.Shows(screen, "NewLearn")) screen = phone.Do("tap " + command);
                else if (screen.Contains("NewCard")) { Thread.Sleep(1200); screen = phone.Do("tap TertiaryButton"); }
                else screen = Answer(phone, screen, right: true);
            }

            Assert.Contains("You are still on Basic.", screen);
            screen = phone.Do("tap Watch an Ad");
            Assert.True(Phone.Shows(screen, "DirectVideoAd"), screen);
            Assert.Contains("Sample Books", screen);
            Assert.Contains("\"AdsID\":\"sample-video-ad\",\"Watched\":true", phone.AllOutput);
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }
}
