namespace UI.Modules;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

/// <summary>
/// A challenge card with a question view and choice views. The question shows the challenge's
/// question text; each choice shows the challenge's choice at its index. A right choice dismisses
/// the card as answered; a wrong one counts as forgetting the word and opens its definition.
/// </summary>
abstract class ChallengeCard<TQuestion, TChoice> : ChallengeCard
    where TQuestion : View, new()
    where TChoice : View, new()
{
    readonly List<TChoice> Choices = new();

    protected readonly TQuestion Question;

    protected ChallengeCard() => Question = CreateQuestion();

    Domain.ChallengeCard Challenge => Info as Domain.ChallengeCard;

    protected virtual TQuestion CreateQuestion() => new();

    /// <summary>
    /// Creates the choice for the index, in order from 0; tapping it answers the card.
    /// </summary>
    protected TChoice CreateChoice(int index)
    {
        var choice = new TChoice();
        choice.On(x => x.Tapped, () => ChoiceTapped(choice, index));
        Choices.Add(choice);
        return choice;
    }

    protected virtual Task<bool> CheckIsCorrect(View choice, int index) => Challenge.CorrectnessOf(index);

    public override async Task Load()
    {
        await base.Load();
        if (Challenge is null) return;

        if (Question is ITextControl question) question.Text = await Challenge.Question();

        for (var index = 0; index < Choices.Count; index++)
        {
            Choices[index].Data("Challenge", Challenge);
            if (Choices[index] is ChoiceButton choice) await choice.Load(await Challenge.ChoiceOf(index), index);
        }
    }

    /// <summary>
    /// The length of the question and choice texts.
    /// </summary>
    protected virtual int GetTotalContentLength()
        => ContentLengthOrDefault((Question as ITextControl)?.Text) + Choices.OfType<ChoiceButton>().Sum(x => ContentLengthOrDefault(x.ContentValue.Text));

    async Task ChoiceTapped(TChoice choice, int index)
    {
        // Only the first choice tapped counts.
        if (Result != CardAnswer.Neutral) return;

        if (await CheckIsCorrect(choice, index))
        {
            Result = CardAnswer.Correct;
            await AudioContext.Play(AudioContext.DingSound.CorrectAnswer);
            await Dismiss();
            await Answer();
        }
        else
        {
            Result = CardAnswer.Incorrect;
            await AudioContext.Play(AudioContext.DingSound.IncorrectAnswer);
            KnowledgeState.Forgot(Learning, RememberCountPunishment);
            await NavigateToDefinitionPage();
        }
    }
}

/// <summary>
/// The question of the audio cards: a speaker that says the card's word when tapped.
/// </summary>
class QuestionIcon : SpeakerIcon
{
    public QuestionIcon() => this.On(x => x.Tapped, () => AudioContext.Play(FindParent<BaseCard>()?.Word));
}
