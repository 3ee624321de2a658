using System.Text.Json.Nodes;
using Xunit;

namespace FileApp.Tests;

/// <summary>
/// Lessons and scenarios (Home's scenarios list and "Basic Lessons" link), the AI chat (Home's
/// Fantasy Chat and "Speaking") and writing feedback (Home's "Writing"), against the server's AI
/// chat stand-in, which answers from what it is sent.
/// </summary>
public class ChatTests
{
    [Fact]
    public void A_scenario_challenge_is_done_by_using_its_words_in_the_chat()
    {
        // AtHome hands back the Home screen's dump through home, so the scenario list can be
        // checked without another command.
        using var phone = AccountTests.AtHome("scenario.reader@example.com", out var home);
        Assert.Contains("Regular \"Café\"", home);

        Assert.Contains("Joseph works at a small café and likes music.", phone.Do("tap Café"));
        Assert.Contains("WordTag \"water\"", phone.Do("tap Select"));
        // Tapping Select first shows the challenge words as WordTag views, one of them "water";
        // Start then opens the chat.
        var chat = phone.Do("tap Start");
        Assert.True(Phone.Shows(chat, "ScenarioChallenge"), chat);
        Assert.Contains("LexiChatMessage \"Hello! What can I get for you today?\"", chat);

        phone.Do("type Input = A glass of water, please. What music is this?");
        // The message uses "water" from the word tags and "music" from Joseph's description; the
        // Continue button means the challenge was judged done.
        Assert.Contains("PrimaryButton \"Continue\"", phone.Do("tap send"));
        Assert.True(Phone.Shows(phone.Do("tap Continue"), "Scenarios"));
        // Opening Café again after going back to Scenarios shows whether the completion was kept.
        Assert.Contains("Completed ✓", phone.Do("tap Café"));
    }

    [Fact]
    public void The_lessons_map_counts_what_is_done_and_a_lesson_that_is_not_free_needs_Pro()
    {
        using var phone = AccountTests.AtHome("lessons.reader@example.com", out _);
        // The lessons map is opened by tapping the link's subtitle text, not its title.
        var map = phone.Do("tap Beginner-friendly lessons, step by step.");
        Assert.True(Phone.Shows(map, "ScenariosMap"), map);
        Assert.Contains("0 of 2 completed", map);

        Assert.Contains("BigTitle \"What would you like to drink?\"", phone.Do("tap Café"));
        phone.Do("tap Skip");
        phone.Do("tap OK");
        // Skipping the Café lesson and confirming it is enough to count it, so the count goes from
        // 0 to 1 of 2.
        Assert.Contains("1 of 2 completed", phone.Do("tap BackIcon"));

        // Book shop is the lesson that is not free, and this user has no Pro.
        Assert.True(Phone.Shows(phone.Do("tap Book shop"), "Membership"));
    }

    [Fact]
    public void Marie_Curie_answers_in_the_fantasy_chat_with_a_tip_on_a_mistake()
    {
        using var phone = AccountTests.AtHome("fantasy.reader@example.com", out _);
        // Because the string is verbatim, Do receives a backslash followed by n, not a line break.
        Assert.Contains("NavTitle \"Marie Curie\"", phone.Do(@"tap Marie\nCurie"));

        phone.Do("type Input = hello Marie, I study physics.");
        var reply = phone.Do("tap send");
        Assert.Contains("UserChatMessage \"hello Marie, I study physics.\"", reply);
        Assert.Contains("LexiChatMessage \"(stand-in) You said: hello Marie, I study physics.\"", reply);
        // The message starts with a lowercase "hello", and this is the tip the test expects for
        // it.
        Assert.Contains("Start a sentence with a capital letter.", reply);
    }

    [Fact]
    public void A_quote_on_a_words_page_is_explained_in_the_question_chat()
    {
        using var phone = AccountTests.AtHome("quote.reader@example.com", out _);
        phone.Do("tap Discover");
        Assert.Contains("Title \"W. H. Auden\"", phone.Do("tap learn more..."));

        var chat = phone.Do("tap Explain");
        Assert.Contains("QuestionChatPage", chat);
        Assert.Contains("UserChatMessage \"What is the meaning of this quote by W. H. Auden:", chat);
        Assert.Contains("LexiChatMessage \"(stand-in) You said: What is the meaning of this quote by W. H. Auden:\"", chat);
    }

    [Fact]
    public void A_user_without_Pro_who_has_used_the_free_chat_messages_is_offered_Pro()
    {
        var folder = Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));
        // The first phone stops at the consent step and is disposed before the file is edited, so
        // its data is on disk when the second phone starts.
        using (var first = new Phone(folder))
        {
            AccountTests.Register(first, "chatty.reader@example.com");
            first.Do($"type Security PIN = {AccountTests.PinSentTo(first, "chatty.reader@example.com")}");
            first.Do("tap Log in");
            first.Do("tap Yes, I'm in");
        }

        var file = Path.Combine(folder, "User-file-v1.json");
        var user = JsonNode.Parse(File.ReadAllText(file))!;
        // The value is written as it stands, and the test expects the app to read it as the free
        // chat messages being used up.
        user["DailyChatMessages"] = "1:14";
        File.WriteAllText(file, user.ToJsonString());

        using var phone = new Phone(folder);
        phone.Do("tap XIcon"); // the plans page shown once a day to a user without Pro
        phone.Do("tap Speaking");
        phone.Do("type Input = I like to play football.");
        var warned = phone.Do("tap send");
        Assert.Contains("See Options", warned);
        Assert.DoesNotContain("You said:", warned);
    }

    [Fact]
    public void Writing_gets_feedback_tips_shown_one_by_one()
    {
        using var phone = AccountTests.AtHome("writing.reader@example.com", out _);
        Assert.True(Phone.Shows(phone.Do("tap Writing"), "Writing"));
        phone.Do("type Write here... = Yesterday I goes to the market and buyed three apple for my mother.");

        var feedback = phone.Do("tap Check my writing");
        Assert.True(Phone.Shows(feedback, "WritingFeedback"), feedback);
        Assert.Contains("Tip 1 of 3", feedback);
        var next = phone.Do("tap Next");
        Assert.Contains("Tip 2 of 3", next);
        // The second tip marks the wrong verb "goes" in the sentence with a font colour tag.
        Assert.Contains("Yesterday I <font color=\"#FF005C\">goes</font> to the market", next);
    }
}
