/*
 * Card kinds a session shows: a base card that may wrap a learning, and three subclasses that
 * differ from it only by type or page title.
 */
using System.Collections.Concurrent;
using Zebble;

namespace Domain
{
    class Card
    {
        public Learning Learning;

        public Card(Learning learning = null) => Learning = learning;

        public override string ToString() => Nature;

        /// <summary>
        /// Names the learning's type when one is set, else this card's own type; Cards compares
        /// this text to recognise an EmptyCard.
        /// </summary>
        public virtual string Nature => Learning?.GetType().Name ?? GetType().Name;

        public virtual string PageTitle => "Review";
    }

    class EmptyCard : Card { }

    class CompletedReviewsCard : Card
    {
        public override string PageTitle => "All done";
    }

    class CompletedLearningCard : Card
    {
        public override string PageTitle => "Well done";
    }
}
