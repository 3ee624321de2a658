/*
 * Writing practice screen that shows a random topic and sends the user's text for feedback. Launch
 * stops if the offline popup reports the user is offline, and shows a feature preview when the
 * daily allowance is used up. Continue checks the allowance again, checks the text length, cleans
 * the text, opens feedback, and then loads a new topic.
 */
namespace VM.Pages;

using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Billing;

class Writing : FullScreen
{
    /// <summary>
    /// One topic per line; SetTopic splits this text into lines and picks one at random.
    /// </summary>
    const string Topics = @"If you could change one law in your country, what would it be?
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

    readonly AnalyticsScope ChatBotScope = new AnalyticsScope("WritingTeacher");
    public readonly Bindable<string> TaskTopic = new();
    public readonly Bindable<string> WritingText = new();

    /// <summary>
    /// Users with access to writing feedback are never limited. Everyone else is limited once
    /// today's writing tips counter reaches 2, so counts of 0 or 1 are allowed and 2 is blocked.
    /// </summary>
    public static bool HasLimitedAccess()
    {
        if (BillingContext.Current.HasAccess(RestrictedSection.WritingFeedback))
            return false;

        return DailyCounter.WritingTips.Today >= 2;
    }

    public static async Task Launch()
    {
        if (await OfflinePopUp.Launch()) return;

        if (HasLimitedAccess())
        {
            await Feature.WritingFeedback.Peek();
            return;
        }
        await Forward<Writing>(x => x.SetTopic());
    }

    void SetTopic()
    {
        TaskTopic.Set(Topics.ToLines().Trim().PickRandom());
        // Clears the previous answer so each new topic starts with empty text.
        WritingText.Set(default(string));
    }

    protected override void NavigationCompleted()
    {
        base.NavigationCompleted();
        Domain.Analytics.Record(ChatBotScope, "Enter");
    }

    public async Task TapContinue()
    {
        // Checked again here because the daily count can rise while this screen is open.
        if (HasLimitedAccess())
        {
            await Feature.WritingFeedback.Peek();
            return;
        }

        var text = WritingText.Value.OrEmpty();

        // Accepts between 40 and 800 characters inclusive: 39 characters are rejected as too
        // short, and 800 are accepted.
        if (text.Length < 40)
        {
            Dialogs.Alert("Please write a bit more.");
            return;
        }

        if (text.Length > 800)
        {
            Dialogs.Alert("Too long. Please reduce your text.");
            return;
        }

        // Double quotes become single quotes, braces are removed and HTML tags are stripped before
        // the text is passed on. After feedback returns, a new topic is set and the text is
        // cleared.
        await WritingFeedback.Launch(text.Replace('"', '\'').Remove("{").Remove("}").RemoveHtmlTags());
        SetTopic();
    }
}
