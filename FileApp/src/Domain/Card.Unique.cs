/*
 * Declares two card kinds; the review card titles its page "Review".
 */
using System.Collections.Concurrent;
using Zebble;

namespace Domain
{
    class StartReviewsCard : Card
    {
        public override string PageTitle => "Review";
    }

    class SpecialOffer : Card { }
}
