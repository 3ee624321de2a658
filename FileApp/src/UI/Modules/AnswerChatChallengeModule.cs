/*
 * Answering chat module: shows the challenge word at the top of the header stack, passes a correct
 * answer to its enclosing card, and relabels skip after repeated sends.
 */
using SolveRio;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules;

class AnswerChatChallengeModule : ChatChallengeModule
{
    int TappedCount;

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        var header = Header.FindDescendent<Stack>();
        await header.AddAt(index: 0, view: new SmartText()
        .Text(TheWord.Text).Font(size: 18).Bold().Margin(bottom: 10).TextAlignment(Alignment.Middle)
        .Padding(10, 30).Set(x => x.Word = Word));
    }

    public override async Task CorrectTapped()
    {
        await this.FindParent<AnswerQuestionChatChallengeCard>().CorrectTapped();
    }

    protected override Task SendTapped()
    {
        // From the second send onward (TappedCount 2 or more) skip reads "Next"; the first send
        // leaves its label unchanged.
        TappedCount++;
        if (TappedCount > 1)
            SkipButton.ContentValue.Text = "Next";

        return base.SendTapped();
    }
}
