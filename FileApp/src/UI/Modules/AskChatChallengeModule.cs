/*
 * Asking chat module: sets the input hint, adds a prompt naming the person and the word above the
 * target contents, and routes correct answers to its enclosing card.
 */
using SolveRio;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules;

class AskChatChallengeModule : ChatChallengeModule
{
    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        Input.Placeholder = "Ask...";
        var placeHolder = new SmartText()
            .Font(size: 18).TextAlignment(Alignment.Middle)
            .Padding(10, 30).Set(x => x.Word = Word);
        placeHolder.Set(x => x.SourceText = $"Ask {Person.Name} a question using {TheWord.Text}.");

        await Target.AddAt(index: 0, placeHolder);
    }

    public override async Task CorrectTapped()
    {
        await this.FindParent<AskQuestionChatChallengeCard>().CorrectTapped();
    }

    protected override Task SendTapped()
    {
        // Unlike the answering module, the first send already relabels skip to "Next".
        SkipButton.ContentValue.Text = "Next";
        return base.SendTapped();
    }
}
