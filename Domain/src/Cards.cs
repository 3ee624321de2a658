/*
 * Base card queue that is consumed one card at a time through GetNext. Subclasses fill Remaining
 * and can refill it by overriding PrepNext. Once the queue is spent, GetNext returns a closing
 * card once and null after that.
 */
using Olive;
using System.Collections.Concurrent;

namespace Domain
{
    public abstract class Cards
    {
        protected static User User => UserSession.Current;
        protected static UserKnowledge Knowledge => User.Knowledge;
        protected readonly ConcurrentQueue<Card> Remaining = new ConcurrentQueue<Card>();
        /// <summary>
        /// Next and ShowingCard hold the card just handed out; Current holds the card handed out on
        /// the call before.
        /// </summary>
        protected Card Current, Next, ShowingCard;

        /// <summary>
        /// The AI chat challenges the review badge adds to the due learnings.
        /// </summary>
        public static int AiLearningCount = 0;

        public virtual bool IsEmpty() => false;

        protected Cards() { }

        protected virtual bool PrepNext() => false;

        public virtual void ClearCards()
        {
            Remaining.Clear();
            Current = Next = ShowingCard = null;
        }

        public virtual Card GetNext()
        {
            var current = Next;
            // Dequeues straight into the Next field, which then becomes the card being shown.
            if (Remaining.TryDequeue(out Next))
            {
                // On the first call there is no previous card, so Current takes the new one.
                Current = current ?? Next;
                return ShowingCard = Next;
            }
            // Recurses for as long as PrepNext keeps refilling the queue.
            if (PrepNext()) return GetNext();

            // The closing card has already been shown, so the sequence ends.
            if (ShowingCard is EmptyCard || ShowingCard is CompletedReviewsCard) return null;
            // Only ReviewCards that report IsEmpty get an EmptyCard; everything else gets
            // CompletedReviewsCard.
            if (this is ReviewCards && IsEmpty()) return ShowingCard = new EmptyCard();

            return ShowingCard = new CompletedReviewsCard();
        }
    }
}
