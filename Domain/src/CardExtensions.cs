/*
 * Chooses which challenge card to build for a learning and decides whether a learning may be
 * offered at all. With aiRequired, CreateChallenge picks a random AI chat type from
 * AvailableAiChatChallengeType. Otherwise it walks every challenge type from least to most
 * recently picked, using the static LastPicked map that all calls share, and builds a card for the
 * first type the private IsAvailable accepts. The chosen type is stamped with the current time so
 * types rotate across calls. ChallengeTypes.CreateCard then turns the chosen type into a concrete
 * card.
 */
using Domain;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    static class CardExtensions
    {
        /// <summary>
        /// Every enum value starts at DateTime.MinValue, so no type is favoured by an earlier pick;
        /// being static, the rotation carries over between learnings.
        /// </summary>
        static readonly Dictionary<ChallengeType, DateTime> LastPicked = ((ChallengeType[])Enum.GetValues(typeof(ChallengeType))).Cast<ChallengeType>().ToDictionary(x => x, x => DateTime.MinValue);

        public static Card? CreateChallenge(this Learning learning, bool aiRequired = false)
        {
            // Read once here and passed to each availability check in the loop.
            var online = UserSession.Online.Value;

            // This path neither reads nor updates LastPicked, so it does not affect the rotation.
            if (aiRequired)
            {
                var available = AvailableAiChatChallengeType();
                // Empty when the user does not want AnswerQuestionAIChat, which makes the result
                // null.
                if (available.HasAny())
                    return ChallengeTypes.CreateCard(available.Randomize().First(), learning);
                else
                    return null;
            }

            // The ordering is copied before the loop writes to LastPicked. For example, if
            // GivenWordPickDefinition was stamped on the last call, it sorts last now and every
            // other type is tried first.
            foreach (var each in LastPicked.OrderBy(x => x.Value).ToArray())
                if (each.Key.IsAvailable(learning, online))
                {
                    // Stamping now moves this type to the back of the next call's order.
                    LastPicked[each.Key] = DateTime.Now;
                    return ChallengeTypes.CreateCard(each.Key, learning);
                }

            return null;
        }

        private static bool IsAvailable(this ChallengeType type, Learning learning, bool includeOnline)
        {
            // The local checks run only when a case asks for them; audio needs both AutoPronounce
            // and an online session.
            bool audio() => UserSession.Current.AutoPronounce && includeOnline;
            bool learnt() => learning.IsExperiencedEnough();
            bool wanted() => UserSession.Current.Wants(type);
            bool wordOnly() => learning.Word.Type == WordType.Word;

            var content = WordContent.LoadedOrEmpty(learning.Word);

            switch (type)
            {
                case ChallengeType.GivenWordPickDefinition:
                // These two types have no precondition, so they pass for any learning that reaches
                // this check.
                case ChallengeType.GivenDefinitionPickWord: return true;

                case ChallengeType.GivenExampleConfirmRemembering:
                    return learnt() && wanted() && content.GetSimpleExample().HasValue();

                case ChallengeType.GivenBlankExampleConfirm:
                    // Unlike the example-confirm case, this ignores the user's Wants setting but
                    // excludes anything whose word type is not Word.
                    return wordOnly() && learnt() && content.GetSimpleExample().HasValue();

                case ChallengeType.GivenAudioPickDefinition: return audio();

                case ChallengeType.GivenAudioPickSpelling:
                    return audio() && wanted() && PickSpellingChallengeCard.IsAvailable(learning.Word.ToString(), content.Misspellings);

                case ChallengeType.GivenDefinitionPickSpelling:
                    return wanted() && PickSpellingChallengeCard.IsAvailable(learning.Word.ToString(), content.Misspellings);

                // The types from here down are never chosen by the rotation; AnswerQuestionAIChat
                // is reachable only through the aiRequired path.
                case ChallengeType.GivenSynonymPickWord:
                    return false;

                case ChallengeType.AskQuestionAIChat:
                    return false;

                case ChallengeType.AnswerQuestionAIChat:
                    return false;

                case ChallengeType.MultipleChoice:
                case ChallengeType.Spelling:
                case ChallengeType.Conversation:
                    return false;

                // LastPicked holds every enum value, so a new ChallengeType without a case here
                // throws when the rotation reaches it.
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Yields at most one type.
        /// </summary>
        public static IEnumerable<ChallengeType> AvailableAiChatChallengeType()
        {
            if (UserSession.Current.Wants(ChallengeType.AnswerQuestionAIChat))
                yield return ChallengeType.AnswerQuestionAIChat;
        }

        public static bool IsAvailable(this Learning learning)
        {
            if (learning.Type() == WordType.Phrase && !UserSession.HasPro())
                return false;

            if (learning.Word.IsDirtyOrAdult() && !UserSession.Current.IsAdult) return false;

            // Phrases without pro already returned false above, so a phrase reaches this line only
            // when HasPro is true and passes.
            return learning.Word.Type == WordType.Word || UserSession.Current.IsNativeChild() || UserSession.HasPro.Invoke();
        }
    }
}
