/*
 * Checks word discovery and learning by reading the screen dumps that Phone returns, starting from
 * a user registered at Home through AccountTests. On Home the counters (#KnewCount,
 * #LearningCount) show the result of marking words as known or to learn. The milestone test and
 * the Spanish test set up their users by other means. The milestone test first registers a user in
 * a folder of its own and disposes that phone. It then appends words to the app's word list file
 * and rewrites KnownWordIds in the user file, so that the next phone opened on that folder starts
 * with 100 known words.
 */
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>
/// Discovering words (known / to learn) from Home's Discover card, and learning a word with its
/// definition, its translation and its review plan. The sample dictionary has eight words: for a new
/// intermediate user four are known already and Water, Book, Apple and Travel are uncertain.
/// </summary>
public class DiscoverTests
{
    /// <summary>
    /// The capture group is greedy and "." skips line breaks, so it takes everything up to the last
    /// quote on that line of the card dump.
    /// </summary>
    static string Word(string card) => Regex.Match(card, "Bold #Title \"(.*)\"").Groups[1].Value;

    [Fact]
    public void Each_uncertain_word_of_the_range_is_shown_in_turn_and_once_all_are_known_the_user_is_back_Home_with_them_counted_and_the_range_opens_as_tags()
    {
        using var phone = AccountTests.AtHome("discover.reader@example.com", out var home);
        Assert.Contains("#KnewCount \"Knew 4\"", home);

        var card = phone.Do("tap Discover");
        Assert.True(Phone.Shows(card, "Discover"), card);
        var shown = new List<string>();
        // The word is taken before each tap. After four rounds, card holds the screen that follows
        // the fourth Already Knew, which is where the celebration is expected.
        for (var i = 0; i < 4; i++, card = phone.Do("tap Already Knew")) shown.Add(Word(card));
        Assert.Equal(new[] { "Water", "Book", "Apple", "Travel" }, shown);
        Assert.Contains("CelebrateLottie", card);

        // No command is sent here. The screen comes from Later, and it should already be Home,
        // with the four uncertain words added to the four known ones: Knew 8.
        home = phone.Later();
        Assert.True(Phone.Shows(home, "Home"), home);
        Assert.Contains("#KnewCount \"Knew 8\"", home);
        // With no uncertain word left the range opens as tags, coloured by knowledge.
        Assert.Contains("Stack #TagsView", phone.Do("tap Discover"));
    }

    [Fact]
    public void A_word_marked_to_learn_is_learnt_step_by_step_with_its_definition_examples_and_review_plan_and_counts_as_started()
    {
        using var phone = AccountTests.AtHome("learn.reader@example.com", out _);
        phone.Do("tap Discover");
        // After Should Learn, the knowledge selector shows the new choice, and Learn Now becomes
        // the way forward.
        Assert.Contains("#ExistingKnowledge \"Should Learn ▼\"", phone.Do("tap Should Learn"));

        var intro = phone.Do("tap Learn Now");
        Assert.True(Phone.Shows(intro, "NewLearn"), intro);
        Assert.Contains("Subtitle \"the clear liquid that falls as rain and is in rivers and seas\"", intro);
        Assert.Contains("Can I have a glass of", intro);
        Assert.Contains("PrimaryButton \"Done\"", phone.Do("tap Continue"));
        Assert.Contains("\"Well Done!\"", phone.Do("tap Done"));

        var definition = phone.Do("tap Learn More");
        Assert.Contains("DefinitionPopUp", definition);
        Assert.Contains("CardTitle \"Pro Tips\"", definition);
        // The quote the server sends for Water.
        Assert.Contains("Thousands have lived without love, not one without", definition);
        // The review plan says the word has been remembered once, because one learning round was
        // just done.
        Assert.Contains("\"Total remembered: once\"", phone.Do("tap More"));
        phone.Do("tap Remember it after a week");
        phone.Do("tap Continue");
        phone.Do("tap Continue");
        phone.Do("back");

        Assert.True(Phone.Shows(phone.Do("tap Next Word"), "Discover"));
        // Back on Home, the word marked to learn counts as started.
        Assert.Contains("#LearningCount \"Started 1\"", phone.Do("tap BackIcon"));
    }

    [Fact]
    public void Already_knew_in_a_words_definition_pop_up_opened_from_the_tags_view_counts_the_word_as_known()
    {
        using var phone = AccountTests.AtHome("tags.reader@example.com", out _);
        phone.Do("tap Discover");
        phone.Do("tap ViewsIcon");
        // The tags view is picked from the menu that ViewsIcon opens. Tapping a tag, such as Book,
        // opens its definition pop-up.
        Assert.Contains("TagView", phone.Do("tap Tags view"));
        Assert.Contains("DefinitionPopUp", phone.Do("tap Book"));

        phone.Do("tap Already knew");
        phone.Do("back");
        // Book is one of the four uncertain words, so marking it known raises Knew from 4 to 5.
        Assert.Contains("#KnewCount \"Knew 5\"", phone.Do("tap BackIcon"));
    }

    [Fact]
    public void Uncovering_the_word_past_the_first_hundred_shows_the_congratulation_pop_up_of_the_milestone()
    {
        var folder = Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));
        try
        {
            // The phone is disposed right away, so that the files it saved can be edited before a
            // new Phone reads them.
            AccountTests.AtHome("milestone.reader@example.com", out _, folder).Dispose();

            // A user who knows 100 words (the app's word list in the data folder gets 96 more).
            var words = Path.Combine(folder, "Words-v14.txt");
            // Range(9, 96) adds the word ids 9 to 104.
            File.AppendAllLines(words, Enumerable.Range(9, 96).Select(x => $"{x}|{2000 + x}|word{x}||a word|{x}-1"));
            var file = Path.Combine(folder, "User-file-v1.json");
            var user = JsonNode.Parse(File.ReadAllText(file))!;
            // The ranges 3-4, 6-7 and 9-104 hold 2 + 2 + 96 = 100 ids, the number that Home is
            // expected to show after the plans page is closed.
            user["KnownWordIds"] = "3-4|6-7|9-104";
            File.WriteAllText(file, user.ToJsonString());

            using var phone = new Phone(folder);
            Assert.Contains("#UncoveredTextView \"100\"", phone.Do("tap XIcon"));
            phone.Later(); // the milestones load on a thread of their own
            phone.Do("tap Discover");
            // Marking one more word as known takes the count past 100, which should raise the
            // milestone pop-up.
            var reached = phone.Do("tap Already Knew");
            Assert.True(Phone.Shows(reached, "PopUp"), reached);
            Assert.Contains("CongratulationMilestonePopUp", reached);
            Assert.Contains("\"Become an official WordUpper by uncovering 100 words!\"", reached);
            Assert.Contains("NavTitle \"Milestones\"", phone.Do("tap Go to Milestones"));
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }

    [Fact]
    public void A_Spanish_speaker_learns_a_word_with_its_Spanish_translation()
    {
        using var phone = new Phone();
        // Registration is written out here instead of calling AccountTests.Register, because that
        // helper always picks English first. This user picks Spanish first and then English.
        foreach (var command in new[] { "tap Start", "tap Spanish", "tap Continue", "tap English", "tap Continue", "tap Intermediate", "tap Continue", "tap Regular",
            "tap Continue", "tap Continue with Email", "type Email Address = ana.reader@example.com", "type First Name = Ana", "type Last Name = Reader",
            "type Year of birth = 1990", "tap Next" })
            phone.Do(command);
        phone.Do($"type Security PIN = {AccountTests.PinSentTo(phone, "ana.reader@example.com")}");
        phone.Do("tap Log in");
        phone.Do("tap Yes, I'm in");
        phone.Do("tap BackIcon");

        phone.Do("tap Discover");
        phone.Do("tap Should Learn");
        // The learning page shows the word in bold in the user's first language.
        Assert.Contains("Bold \"agua\"", phone.Do("tap Learn Now"));
    }
}
