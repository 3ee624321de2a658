/*
 * Maps each domain card to the view that shows it in a deck. A challenge card is matched on its
 * challenge type, and any type not listed falls back to the definition-to-word card. Other cards
 * are matched on their runtime class. The lesson cards (hear, pick translation, arrange,
 * pronounce) get their domain card through the constructor, while the others carry none until
 * Assign is called on them.
 */
namespace UI.Modules;

using System;
using Domain;

/// <summary>
/// The challenge arm comes first, so a challenge card never reaches the other arms. A null card or
/// an unmatched type falls to the last arm and throws NotSupportedException; for null the message
/// ends with an empty name, since card?.GetType().Name is null.
/// </summary>
static class CardRendering
{
    /// <summary>
    /// The card view that shows a domain card in a deck: a challenge by its type, the other cards
    /// by their kind.
    /// </summary>
    public static BaseCard Render(this Card card) => card switch
    {
        Domain.ChallengeCard challenge => challenge.Type switch
        {
            ChallengeType.GivenWordPickDefinition => new GivenWordPickDefinitionChallengeCard(),
            ChallengeType.AskQuestionAIChat => new AskQuestionChatChallengeCard(),
            ChallengeType.AnswerQuestionAIChat => new AnswerQuestionChatChallengeCard(),
            ChallengeType.GivenExampleConfirmRemembering => new GivenExampleConfirmChallengeCard(),
            ChallengeType.GivenBlankExampleConfirm => new ExampleBlankWordChallengeCard(),
            ChallengeType.GivenAudioPickDefinition => new AudioDefinitionChallengeCard(),
            ChallengeType.GivenAudioPickSpelling => new AudioSpellingChallengeCard(),
            ChallengeType.GivenSynonymPickWord => new GivenSynonymPickWordChallengeCard(),
            // Pick the word, or its spelling, from its definition.
            _ => new DefinitionWordChallengeCard()
        },
        Domain.LearnCard => new NewCard(),
        Domain.EmptyCard => new EmptyCard(),
        Domain.CompletedLearningCard => new LearnCompletedCard(),
        Domain.CompletedReviewsCard => new ReviewCompletedCard(),
        Domain.StartReviewsCard => new StartCard(),
        Domain.SpecialOffer => new ThreeMonthOfferCard(),
        Domain.HearCard lesson => new HearCard(lesson),
        Domain.PickTranslationCard lesson => new PickTranslationCard(lesson),
        Domain.ArrangeCard lesson => new ArrangeCard(lesson),
        Domain.PronounceCard lesson => new PronounceCard(lesson),
        Domain.TypeCard => new TypeCard(),
        _ => throw new NotSupportedException("No card view for " + card?.GetType().Name)
    };
}
