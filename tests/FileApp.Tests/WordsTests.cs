/*
 * Drives word lists, Discover, the knowledge map, interests and search from Home for a fresh
 * account, and asserts on the screen text each command returns. Words pulls the word rows of a
 * list out of a screen in order, so order and membership can be compared as arrays. Changes that
 * appear on Home or in list summaries are read through Phone.Later, which waits before asking for
 * the screen.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>My words and word lists, the knowledge map, interests and search, from Home as a new user.</summary>
public class WordsTests
{
    /// <summary>The words of a list on screen, top to bottom.</summary>
    static string[] Words(string screen) =>
        Regex.Matches(screen, @"^ {18}Bold ""(\w+)""$", RegexOptions.Multiline).Select(x => x.Groups[1].Value).ToArray();

    [Fact]
    public void The_known_count_opens_the_known_words_with_their_meanings_sorted_and_searched()
    {
        using var phone = AccountTests.AtHome("words.list@example.com", out var home);
        // A fresh account at Home already counts four known words, the same four that the list
        // below shows.
        Assert.Contains("#KnewCount \"Knew 4\"", home);

        var list = phone.Do("tap KnewCount");
        Assert.True(Phone.Shows(list, "WordsList"), list);
        Assert.Contains("NavTitle \"Known\"", list);
        Assert.Contains("Info \"to move quickly on your feet\"", list);
        // Words keeps only the lines indented exactly 18 spaces that hold Bold "word", so titles
        // and Info lines are left out; here that gives run, friend, happy, music in the list's
        // first order.
        Assert.Equal(new[] { "run", "friend", "happy", "music" }, Words(list));

        phone.Do("tap MenuIcon");
        Assert.Contains("WordsListFilterPopUp", phone.Do("tap Sort"));
        Assert.Equal(new[] { "friend", "happy", "music", "run" }, Words(phone.Do("tap Alphabetic")));
        // Searching for h leaves only happy, the one word of the four that has that letter.
        Assert.Equal(new[] { "happy" }, Words(phone.Do("type SearchInput = h")));
    }

    [Fact]
    public void A_word_added_to_the_Favourite_list_is_saved_there_and_put_to_learn()
    {
        using var phone = AccountTests.AtHome("words.favourite@example.com", out _);
        phone.Do("tap Discover");
        phone.Do("tap SecondaryIconButton");
        var popUp = phone.Do("tap Add to list");
        // The page name carries two leading spaces because the pop-up is printed one level inside
        // the page, and Shows anchors the match at the start of a line.
        Assert.True(Phone.Shows(popUp, "  SelectFavoriteListPopUp"), popUp);
        Assert.Contains("Add \"Water\" to ...", popUp);

        phone.Do("tap Favourite");
        Assert.Contains("List(s) updated.", phone.Do("tap Save"));
        var home = phone.Do("tap BackIcon");
        // Saving the word to Favourite also counts it on Home under To Learn.
        Assert.Contains("#ToLearnCount \"To Learn 1\"", home);

        var toLearn = phone.Do("tap ToLearnCount");
        Assert.Contains("NavTitle \"Not started\"", toLearn);
        // The list row reads water in lower case, though the pop-up titled it Water.
        Assert.Equal(new[] { "water" }, Words(toLearn));
        phone.Do("back");
        phone.Do("tap WordListsComponent > More");
        // The word count of the list is read through Later, because the summary shows after a
        // delay.
        Assert.Contains("Info \"1 word\"", phone.Later());
    }

    [Fact]
    public void A_list_unticked_when_the_word_was_in_it_loses_the_word()
    {
        using var phone = AccountTests.AtHome("words.untick@example.com", out _);
        phone.Do("tap Discover");
        foreach (var step in new[] { "tap SecondaryIconButton", "tap Add to list", "tap Favourite", "tap Save", "tap SecondaryIconButton" })
            phone.Do(step);
        // A ticked box prints a second Icon line under CustomCheckBox; it matches while the word
        // is in Favourite and stops matching once Favourite is tapped again.
        var ticked = new Regex(@"CustomCheckBox\n\s*Icon\n\s*Icon\n");
        Assert.Matches(ticked, phone.Do("tap Add to list"));
        Assert.DoesNotMatch(ticked, phone.Do("tap Favourite"));

        phone.Do("tap Save");
        phone.Do("tap BackIcon");
        phone.Do("tap WordListsComponent > More");
        // Saving with the box unticked leaves Favourite with no words.
        Assert.Contains("Info \"no words\"", phone.Later());
    }

    [Fact]
    public void A_word_added_on_a_lists_Add_Words_page_reads_Added_and_is_saved_in_the_list()
    {
        using var phone = AccountTests.AtHome("words.addwords@example.com", out _);
        phone.Do("tap Discover");
        // Puts water into Favourite first, then goes through Home into that list's Add Words page.
        foreach (var step in new[] { "tap SecondaryIconButton", "tap Add to list", "tap Favourite", "tap Save", "tap Should Learn",
            "tap UncertainStack", "tap BackIcon", "tap WordListsComponent > Favourite", "tap MenuIcon", "tap Add Words" })
            phone.Do(step);
        Assert.Contains("PrimaryButton \"+ Add\"", phone.Do("type QueryInput = ap"));
        // The same row's button turns from + Add into - Added once it has been tapped.
        Assert.Contains("PrimaryButton \"- Added\"", phone.Do("tap + Add"));
        // After Save the list shows water first and apple second, in the order the words were
        // added.
        Assert.Equal(new[] { "water", "apple" }, Words(phone.Do("tap Save")));
    }

    [Fact]
    public void A_user_without_Pro_is_offered_Pro_in_place_of_a_new_word_list()
    {
        using var phone = AccountTests.AtHome("words.newlist@example.com", out _);
        phone.Do("tap Discover");
        phone.Do("tap SecondaryIconButton");
        phone.Do("tap Add to list");
        var offer = phone.Do("tap + New List");
        Assert.Contains("FeatureDetailPopUp", offer);
        Assert.Contains("BigTitle \"Custom Word Lists\"", offer);
        // For an account without Pro, + New List opens the Custom Word Lists offer and never the
        // pop-up that makes a list.
        Assert.DoesNotContain("MyWordListPopUp", offer);
    }

    [Fact]
    public void The_knowledge_map_shows_the_boxes_of_words_explains_itself_and_opens_a_box()
    {
        using var phone = AccountTests.AtHome("words.map@example.com", out _);
        var map = phone.Do("tap UncoveredTextView");
        Assert.True(Phone.Shows(map, "WordListFullMap"), map);
        Assert.Contains("Bold \"Top 100\"", map);

        Assert.Contains("Bold \"How to start?\"", phone.Do("tap help-handbook"));
        // OK closes the handbook pop-up and leaves the map on screen.
        Assert.DoesNotContain("HandBookPopUp", phone.Do("tap OK"));

        var discover = phone.Do("tap MapBoxList > ImageView");
        Assert.True(Phone.Shows(discover, "Discover"), discover);
        // The first box opens Discover on the words in range 1 to 8.
        Assert.Contains("\"Range 1 - 8\"", discover);
    }

    [Fact]
    public void Interests_list_their_categories_and_a_picked_favourite_stays_liked_and_is_a_word_list_on_Home()
    {
        using var phone = AccountTests.AtHome("words.interests@example.com", out _);
        phone.Do("tap MenuIcon");
        var interests = phone.Do("tap My Interests");
        Assert.True(Phone.Shows(interests, "MyInterests"), interests);
        foreach (var category in new[] { "Animals", "Sport", "Art", "Food", "Departments" })
            Assert.Contains($"Bold \"{category}\"", interests);

        var pick = phone.Do("tap Add");
        Assert.Contains("#Title \"Favourite Animals\"", pick);
        // A liked interest prints Floating and an Icon right under its ListTitle; before Dogs is
        // tapped the pattern must not be there.
        var liked = new Regex(@"ListTitle ""Dogs""\n\s*Floating\n\s*Icon");
        Assert.DoesNotMatch(liked, pick);
        Assert.Matches(liked, phone.Do("tap Dogs"));

        Assert.Contains("Regular \"Dogs\"", phone.Do("back"));
        // Opening the category again through More... still shows Dogs as liked.
        Assert.Matches(liked, phone.Do("tap More..."));

        phone.Do("back");
        phone.Do("back");
        // Two backs return to Home, where Dogs shows up as a word list only after Later's wait.
        Assert.Contains("Regular \"Dogs\"", phone.Later());
    }

    [Fact]
    public void Search_finds_a_word_opens_its_definition_and_keeps_it_among_recent_searches()
    {
        using var phone = AccountTests.AtHome("words.search@example.com", out _);
        phone.Do("tap home-search");
        // A single letter is answered with the two-character minimum instead of results.
        Assert.Contains("\"Min 2 characters…\"", phone.Do("type QueryInput = h"));
        Assert.Contains("\"Not Found\"", phone.Do("type QueryInput = zz"));

        var found = phone.Do("type QueryInput = ha");
        Assert.Contains("Bold #Text \"happy\"", found);
        // The match is shown together with the Regular "#210" line next to it.
        Assert.Contains("Regular \"#210\"", found);
        Assert.Contains("BigTitle \"Happy\"", phone.Do("tap happy"));

        phone.Do("back");
        var recent = phone.Do("tap XIcon");
        Assert.Contains("Light \"Recent searches\"", recent);
        // Closing search and opening it again lists happy among recent searches.
        Assert.Contains("\"happy\"", recent);
    }
}
