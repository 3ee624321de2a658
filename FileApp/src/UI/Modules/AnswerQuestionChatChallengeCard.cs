/*
 * Card hosting the answering chat module: choice index 0 counts as correct, and the second row and
 * footer are removed. After rendering, the view returned by centering the choices is aligned with
 * the question header's stack and placed inside it. Heights are chained so that the content size
 * drives the question. A correct tap plays a ding, dismisses the card and then answers.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules;

class AnswerQuestionChatChallengeCard : GridBasedChallengeCard<AnswerChatChallengeModule>
{
    protected override Task<bool> CheckIsCorrect(View choice, int index) => Task.FromResult(index is 0);

    protected override bool ShowQuestionImage => false;

    protected override bool IsBannerIncluded => false;

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        await SecondRow.RemoveSelf();
        await Footer.RemoveSelf();
        Question.Height.BindTo(QuestionArea.Height);
        await ChoicesContainer.IgnoredAsync();
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();
        var duplicated = ChoicesContainer.CenterHorizontally();
        duplicated.X.BindTo(Question.Header.FindDescendent<Stack>().X);
        // Only the first choice button found inside the placed view gets the light background.
        duplicated.FindDescendent<DefaultChoiceButton>().BackgroundColor = Domain.SolveRioColors.Light3;
        await Question.Header.FindDescendent<Stack>().Add(duplicated);
        ContentContainer.Height(Length.AutoStrategy.Content);
        // Question height already follows QuestionArea from OnInitialized, so sizing the content
        // here flows through QuestionArea up to the question itself.
        QuestionArea.Height.BindTo(ContentContainer.Height);
    }

    public override async Task Load()
    {
        await base.Load();
        Question.Load(Word);
    }

    internal override void Activate()
    {
        base.Activate();
        Question.Activate();
    }
    public override bool NoIndexLetter => true;

    protected override int GetTotalContentLength() => base.GetTotalContentLength() + ContentLengthOrDefault(Word.ToString());

    public async Task CorrectTapped()
    {
        await Domain.AudioContext.Play(Domain.AudioContext.DingSound.CorrectAnswer);
        await Dismiss();
        await Answer();
    }
}
