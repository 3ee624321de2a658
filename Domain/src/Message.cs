/*
 * A chat message serialized to JSON as role and content, with display and merge helpers. Render
 * hides system messages and prefixes a speaker emoji. Merge joins runs of same-role messages into
 * new instances. WritingTopics holds writing prompts, one per line.
 */
using Olive;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Domain;

public class Message
{
    /// <summary>
    /// A single verbatim string holding one prompt per line.
    /// </summary>
    public const string WritingTopics = @"If you could change one law in your country, what would it be?
Describe your favorite holiday and why you love it.
What technology has impacted your life lately?
Pick a TV character that has affected you, and explain how.
Pick a book you like, and explain it is important to you.
If you were an animal, what would you be and why?
Explain an event that has shaped your character.
Tell me about a favorite childhood memory.
If you could change one thing about yourself, what would it be and why?
Tell me about a personal achievement you're proud of.
What's a skill you've recently learned or want to learn?
What is a challenging part of your day?
If you could go back in time, what advice would you give your younger self?
What do you think the world needs more of, and why?
What was a significant challenge you faced and how did you overcome it?
How have you changed in the last five years?
Explain a societal issue that you are passionate about.
Describe a hobby that you enjoy and why it is important to you.
How have your goals changed over time?
If you could have any superpower, what would it be and why?
Explain a unique tradition in your family.
If you could meet any historical figure, who would it be and why?
Describe a teacher who has had a significant impact on your life.
If you could invent something, what would it be and why?
Tell me about a time when you had to make a difficult decision.
Describe a place you've visited that made a lasting impression on you.
Tell me about a valuable life lesson you have learned recently.";

    public Message(string role, string content)
    {
        Role = role;
        Content = content;
    }

    public Message() { }

    public string Render()
    {
        // System messages are not shown, so callers receive null for them.
        if (Role == "system") return null;
        // Assistant messages get the robot prefix; any other role, including a null one, gets the
        // person prefix.
        return "🤖 ".OnlyWhen(Role == "assistant").Or("🧍 ") + Content;
    }

    [JsonProperty("role")]
    public string Role { get; set; }

    [JsonProperty("content")]
    public string Content { get; set; }

    public override string ToString() => Role + ": " + Content;

    public Message Clone() => new(Role, Content);

    /// <summary>
    /// Merges consecutive messages that have the same role into a single message. 
    /// </summary>
    public static Message[] Merge(Message[] input)
    {
        var result = new List<Message>();

        // The inner loop advances the same index, so when it breaks, the outer i++ lands on the
        // first message with a different role. For example, user, user, assistant becomes two
        // messages, with the first two contents joined by a space. Empty input gives an empty
        // array.
        for (var i = 0; i < input.Length; i++)
        {
            var role = input[i].Role;
            var msg = input[i].Content;

            for (; i + 1 < input.Length; i++)
                if (input[i + 1].Role == role)
                    msg += " " + input[i + 1].Content;
                else break;

            result.Add(new Message { Role = role, Content = msg });
        }

        return result.ToArray();
    }
}
