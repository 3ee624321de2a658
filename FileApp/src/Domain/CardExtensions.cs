/*
 * Picks the next challenge card for a learning. When an AI chat challenge is required, it uses
 * that path. Otherwise it takes the least recently picked challenge type whose rules pass, and
 * records when that type was picked so that types rotate. The rules combine the user's wants,
 * auto-pronounce and online state, word type, experience, and whether the word's content has a
 * simple example or misspellings. A separate check decides whether a learning may be offered at
 * all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Olive;
using Zebble;
using Zebble.Billing;

namespace Domain
{
    using static ChallengeType;

    internal static class CardExtensions
    {
        /// <summary>
        /// Shared by all callers. Each type starts at DateTime.MinValue, so every type starts tied
        /// and unpicked types sort ahead of picked ones.
        /// </summary>
        static readonly Dictionary<ChallengeType, DateTime> LastPicked = Enum.GetValues(typeof(ChallengeType)).Cast<ChallengeType>()
            .ToDictionary(x => x, x => DateTime.MinValue);

        public static Card CreateChallenge(this Learning learning, bool aiRequired = false)
        {
            var includeOnline = Session.Online.Value;

            if (aiRequired)
            {
                // Only AnswerFromChat can come back here, and only when the user wants it. If it
                // can't, null is returned with no fallback to other types.
                var aiChatChallenge = AvailableAiChatChallengeType();
                if (aiChatChallenge.HasAny())
                    return aiChatChallenge.Randomize().First().CreateCard(learning);
                return null;
            }

            // Ordering by last-picked time makes the types rotate: if WordFromDefinition was just
            // picked, it sorts last and another available type is tried first. ToArray snapshots
            // the entries so LastPicked can be written inside the loop.
            foreach (var item in LastPicked.OrderBy(x => x.Value).ToArray())
            {
                if (item.Key.IsAvailable(learning, includeOnline))
                {
                    LastPicked[item.Key] = LocalTime.UtcNow;
                    return item.Key.CreateCard(learning);
                }
            }

            return null;
        }

        static bool IsAvailable(this ChallengeType type, Learning learning, bool includeOnline)
        {
            bool audio() => UserSession.Current.AutoPronounce && includeOnline;
            bool learnt() => learning.IsExperiencedEnough();
            bool wanted() => UserSession.Current.Wants(type);
            bool wordOnly() => learning.Word.Type == WordType.Word;

            // The content decides the example-based and misspelling-based types below.
            var content = WordContent.LoadedOrEmpty(learning.Word);

            switch (type)
            {
                case WordFromDefinition:
                case GivenWordPickDefinition:
                    return true;
                case GivenSpellingPickDefinition:
                    return learnt() && content.GetSimpleExample().HasValue() && wanted();
                case GivenWordPickExample:
                    return wordOnly() && content.GetSimpleExample().HasValue() && learnt();
                case GivenPronunciationPickWord:
                    return audio();
                case GivenPronunciationPickSpelling:
                    return audio() && content.Misspellings.HasValue() && wanted();
                case PhotoFromSpelling:
                    return content.Misspellings.HasValue() && wanted();
                // These three types never pass here, so the rotation loop never picks them.
                // AnswerFromChat is reached only through the aiRequired path.
                case Speak:
                    return false;
                case Ask:
                    return false;
                case AnswerFromChat:
                    return false;
                // Any ChallengeType value not listed throws, so each new enum member needs a case
                // here.
                default: throw new NotSupportedException();
            }
        }

        public static IEnumerable<ChallengeType> AvailableAiChatChallengeType()
        {
            if (UserSession.Current.Wants(AnswerFromChat))
                yield return AnswerFromChat;
        }

        public static bool IsAvailable(this Learning learning)
        {
            // Dirty or adult words are never offered. Words of other types than Word also need a
            // Pro subscription.
            if (learning.Word.IsDirtyOrAdult()) return false;

            return learning.Word.Type == WordType.Word || BillingContext.Current.HasPro();
        }
    }
}
