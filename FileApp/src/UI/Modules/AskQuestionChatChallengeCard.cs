/*
 * Card hosting the asking chat module, with choice index 0 as correct and no banner, question
 * image, second row or footer. Unlike the answering card, it adds nothing to the header after
 * rendering. It only sizes the content area to its content and lets that height flow to the
 * question area.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules;

class AskQuestionChatChallengeCard : GridBasedChallengeCard<AskChatChallengeModule>
{
    protected override Task<bool> CheckIsCorrect(View choice, int index) => Task.FromResult(index is 0);

    protected override bool IsBannerIncluded => false;

    protected override bool ShowQuestionImage => false;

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
        ContentContainer.Height(Length.AutoStrategy.Content);
        QuestionArea.Height.BindTo(ContentContainer.Height);
    }

    public override async Task Load()
    {
        await base.Load();
        Question.Load(Word);
    }

    public override bool NoIndexLetter => true;

    /// <summary>
    /// The word's length is added to the base total, so longer words raise the content length.
    /// </summary>
    protected override int GetTotalContentLength() => base.GetTotalContentLength() + ContentLengthOrDefault(Word.ToString());

    public async Task CorrectTapped()
    {
        await Domain.AudioContext.Play(Domain.AudioContext.DingSound.CorrectAnswer);
        // Dismiss is awaited before Answer, the same order the answering card uses.
        await Dismiss();
        await Answer();
    }
}
