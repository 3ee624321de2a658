using Xunit;

namespace FileApp.Tests;

/// <summary>A lesson of the lessons map: its question's cards (hear, arrange, pronounce, type), then Well Done and the answers to learn.</summary>
public class LessonTests
{
    [Fact]
    public void A_lesson_is_completed_by_arranging_and_typing_its_question_and_goes_on_to_its_answers()
    {
        using var phone = AccountTests.AtHome("lesson.reader@example.com", out _);
        phone.Do("tap Beginner-friendly lessons, step by step.");
        phone.Do("tap Café");
        phone.Do("tap Start");
        phone.Do("tap speaker-square");
        Assert.Contains("InstructionText \"Ask the question\"", phone.Do("tap Continue"));

        var arranged = "";
        foreach (var word in new[] { "what", "would", "you", "like", "to", "drink" }) arranged = phone.Do("tap " + word);
        Assert.Contains("PrimaryButton \"Continue\"", arranged);

        phone.Do("tap Continue");
        Thread.Sleep(1500); // as a user would: the deck readies the next card half a second after showing one
        phone.Do("tap Skip"); // pronouncing needs a microphone
        phone.Do("type Type in English... = What would you like to eat?");
        Assert.Contains("It's OK. Try again.", phone.Do("tap Check"));
        phone.Do("tap OK");
        phone.Do("type Type in English... = What would you like to drink?");
        phone.Do("tap Check");
        var done = phone.Do("tap Continue");
        Assert.True(Phone.Shows(done, "WellDone"), done);

        var answers = phone.Do("tap Continue");
        Assert.True(Phone.Shows(answers, "ContextAnswers"), answers);
        Assert.Contains("BigTitle \"A glass of water, please.\"", answers);
    }

    [Fact]
    public void The_arrange_card_shows_its_question_mark_slot_after_the_word_slots()
    {
        using var phone = AccountTests.AtHome("lesson.slots@example.com", out _);
        phone.Do("tap Beginner-friendly lessons, step by step.");
        phone.Do("tap Café");
        phone.Do("tap Start");
        phone.Do("tap speaker-square");
        var slots = System.Text.RegularExpressions.Regex.Matches(phone.Do("tap Continue"), "Placeholder.*").Select(x => x.Value).ToArray();
        Assert.Equal(7, slots.Length);
        Assert.Equal("Placeholder \"?\"", slots.Last());
    }
}
