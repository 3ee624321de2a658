/*
 * Builds one study session's queue of cards for the current user. The constructor fills ReviewDue
 * with due learnings, padded with repeated picks when AI chat challenges are available. When
 * nothing is due, it fills RemainingCards with learn and challenge cards for new words instead.
 * GetNext serves ready cards first, then turns due learnings into challenge cards one at a time
 * through PrepNext, and finishes with a completion card. A word met a second time is asked for as
 * an AI challenge, while word content is preloaded in the background.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    class Cards
    {
        /// <summary>
        /// Static, so it is shared by every session; the constructor sets it to "Review" when
        /// reviews are due.
        /// </summary>
        public static string Action = "Learn";
        public static readonly int AiCardsIncrementNo = 4;
        /// <summary>
        /// Counts only the repeats AddAiLearnings inserted inside the list, not those appended at
        /// its end.
        /// </summary>
        public static int AiLearningCount = 0;

        /// <summary>
        /// Number of due learnings at construction, repeats included; it stays 0 in a learning
        /// session, which GetProgress checks.
        /// </summary>
        readonly int Total;
        /// <summary>
        /// Static, so the start-of-reviews card is queued only in the first reviewing session of
        /// the process.
        /// </summary>
        static bool IntroShown;

        /// <summary>
        /// Learnings waiting to become challenge cards; PrepNext converts them lazily, one per
        /// call.
        /// </summary>
        readonly ConcurrentQueue<Learning> ReviewDue = new();
        readonly ConcurrentQueue<Card> RemainingCards = new();
        Card Current, Next;
        Card ShowingCard;

        List<Word> Preload = new();
        /// <summary>
        /// Word ids seen by IsAiChallengeRequired since it last cleared the set.
        /// </summary>
        HashSet<int> GeneratedChallenges = new();

        public Cards()
        {
            var due = User.Learnings.Due()
            .Where(c => c.HasValue())
            .Where(x => x.IsAvailable())
            .Including(Knowledge.CertainlyIncludes)
            .ToArray();

            if (CardExtensions.AvailableAiChatChallengeType().HasAny())
            {
                due = AddAiLearnings(due);
            }

            Preload.AddRange(due.Take(100).Select(v => v.Word));
            due.Do(ReviewDue.Enqueue);

            if (ThreeMonthOfferEligible())
                RemainingCards.Enqueue(new SpecialOffer());

            if (ReviewDue.Any())
            {
                Action = "Review";
                Total = ReviewDue.Count;

                if (!IntroShown)
                {
                    IntroShown = true;
                    RemainingCards.Enqueue(new StartReviewsCard());
                }
            }
            else
            {
                GenerateLearn().Do(RemainingCards.Enqueue);
            }

            // Started without awaiting, after GenerateLearn has already added its words to
            // Preload.
            EagerLoad();
        }

        /// <summary>
        /// Splits due into groups of four by position, picks one random member of each group and
        /// inserts it again after every four items. With 10 items, the first pick goes to index 4
        /// (count 11) and the second to index 8 (count 12). The third pick's index 12 is not below
        /// 12, so it is appended. The repeated learning later makes IsAiChallengeRequired return
        /// true.
        /// </summary>
        public Learning[] AddAiLearnings(Learning[] due)
        {
            AiLearningCount = 0;
            var result = new List<Learning>(due);

            due.Select((value, index) => new { value, index })
            .GroupBy(pair => pair.index / AiCardsIncrementNo)
            .Select(group => group.ElementAt(new Random().Next(0, group.Count())).value)
            .Do((x, i) =>
            {
                // Equals (i + 1) * 4, counted in result, which grows with every insert.
                var insertIndex = (i + 1) * AiCardsIncrementNo + 1 - 1;
                if (insertIndex < result.Count)
                {
                    result.Insert(insertIndex, x);
                    AiLearningCount++;
                }
                else
                {
                    result.Add(x);
                }
            });

            return result.ExceptNull().ToArray();
        }

        /// <summary>
        /// Waits two seconds, then loads each distinct preloaded word's content one after another
        /// with half a second between them; the word list is copied only after the delay.
        /// </summary>
        async void EagerLoad()
        {
            await Task.Delay(2.Seconds());

            foreach (var item in Preload.Distinct().ToArray())
            {
                await item.Content();
                await Task.Delay(500);
            }
        }

        /// <summary>
        /// For each new learning it adds a LearnCard and up to four challenges of distinct types.
        /// One challenge is given at once and the rest are held back, then released one per word on
        /// each later pass; the three extra passes drain the last words' held challenges. For words
        /// A and B, pass 0 gives LearnA and holds all of A's challenges. Pass 1 gives LearnB, one A
        /// challenge, then one B challenge.
        /// </summary>
        List<Card> GenerateLearn()
        {
            var list = GetNewToLearn();

            var result = new List<Card>();
            var leftOvers = new List<Card>();

            for (int i = 0; i < (list.Length + 3); i++)
            {
                var candidates = new List<Card>();

                if (i < list.Length)
                {
                    var word = list[i];
                    word.InLearningProcess = true;
                    result.Add(new LearnCard(word));

                    // Six attempts with nulls dropped, then at most four challenges, each of a
                    // different type.
                    var items = Enumerable.Range(0, 6).Select(x => word.CreateChallenge()).ExceptNull();
                    candidates.AddRange(items.Distinct(x => x.GetType()).Take(4));
                }

                if (i >= 1)
                {
                    // Distinct by word takes one held challenge per word; only those are removed,
                    // and the rest wait for later passes.
                    var cards = leftOvers.Distinct(x => x.Learning.Word).Randomize().ToArray();
                    result.AddRange(cards);
                    leftOvers.Remove(cards);

                    var candidate = candidates.PickRandom();
                    if (candidate != null)
                    {
                        result.Add(candidate);
                        candidates.Remove(candidate);
                    }
                }

                if (candidates.HasAny())
                    leftOvers.AddRange(candidates);
            }

            Preload.AddRange(list.Take(100).Select(x => x.Word));

            // With no new words the session is a lone EmptyCard, which GetNextPointToStart looks
            // for.
            if (list.Any())
                return result.ExceptNull().Concat(new CompletedLearningCard()).ToList();
            else
                return (new List<Card> { new EmptyCard() });
        }

        static User User => UserSession.Current;
        static UserKnowledge Knowledge => User.Knowledge;

        /// <summary>
        /// Takes up to 20 not-yet-learnt words by rank, preferring relevant ones and falling back
        /// to plain words, then slots up to 10 phrases into every third position. With 20 words and
        /// 3 phrases, the phrases land at indexes 2, 5 and 8. When the list is shorter, Math.Min
        /// appends the remaining phrases at its end.
        /// </summary>
        public static Learning[] GetNewToLearn()
        {
            var result = User.Unknown.Words.Learnings().Where(x => x.IsNotYetLearnt()).Where(x => x.IsAvailable())
                .Including(Knowledge.CertainlyIncludes).OrderBy(x => x.Word.Rank).ToArray();
            var relevant = Words.RelevantWords().Select(x => x.ID).ToHashSet();
            var phrases = result.Where(x => x.Type == WordType.Phrase).Take(10).ToList();
            var words = result.Where(x => relevant.Contains(x.WordId)).Take(20).ToList();
            if (words.None()) words = result.Where(x => x.Type == WordType.Word).Take(20).ToList();

            for (int i = 1; i <= phrases.Count; i++)
            {
                var insertIndex = Math.Min((i * 3) - 1, words.Count);
                words.Insert(insertIndex, phrases[i - 1]);
            }

            return words.ToArray();
        }

        public int LeftToReview => ReviewDue.Count;

        /// <summary>
        /// Before any card it shows "..."; for a challenge in a review session it shows
        /// reviewed/total, so Total 10 with 7 still queued gives "Review 3/10", and LimitMax keeps
        /// the count from passing Total.
        /// </summary>
        public string GetProgress()
        {
            if (Current == null) return "...";
            if (Current is ChallengeCard) return Total > 0 ? $"Review {(Total - LeftToReview).LimitMax(Total)}/{Total}" : "Learn";
            return Current.PageTitle;
        }

        /// <summary>
        /// Ready cards come first. When none remain, PrepNext converts one due learning and the
        /// call repeats; when both queues are empty, the completion card is offered. A failed
        /// TryDequeue sets Next to null, so after a refill Current becomes the new card itself.
        /// Otherwise Current is the card returned by the previous call.
        /// </summary>
        public Card GetNext()
        {
            var prev = Next;
            if (RemainingCards.TryDequeue(out Next))
            {
                Current = prev ?? Next;
                return ShowingCard = Next;
            }

            return PrepNext() ? GetNext() : GetNextPointToStart();
        }

        /// <summary>
        /// Gives the CompletedReviewsCard once; it gives null when the session had nothing to learn
        /// or that card is already showing.
        /// </summary>
        Card GetNextPointToStart()
        {
            var nextCard = new CompletedReviewsCard();
            if (Current.Nature == "EmptyCard" || nextCard.Nature == ShowingCard.Nature)
            {
                return null;
            }
            return ShowingCard = nextCard;
        }

        /// <summary>
        /// Returns true even when CreateChallenge gives null, so GetNext moves on to the next due
        /// learning instead of stopping.
        /// </summary>
        bool PrepNext()
        {
            if (!ReviewDue.TryDequeue(out var next))
                return false;

            var card = next.CreateChallenge(IsAiChallengeRequired(next));
            if (card is not null)
            {
                RemainingCards.Enqueue(card);
            }
            return true;
        }

        /// <summary>
        /// Returns true the second time a word id comes up, as with a repeat from AddAiLearnings,
        /// and then forgets every recorded id: ids 5, 8, 5, 8 give false, false, true, false.
        /// </summary>
        bool IsAiChallengeRequired(Learning next)
        {
            if (GeneratedChallenges.Contains(next.WordId))
            {
                GeneratedChallenges.Clear();
                return true;
            }
            GeneratedChallenges.Add(next.WordId);
            return false;
        }

        bool ThreeMonthOfferEligible()
        {
            return false;
        }
    }
}
