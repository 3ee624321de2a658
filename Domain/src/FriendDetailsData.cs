/*
 * Extends the friend summary with four integer arrays, an Uncovered count, rejection and favourite
 * flags and a numeric DateAdded, all as settable record properties.
 */
using System;

namespace Domain
{
    public record FriendDetailsData : FriendSummaryData
    {
        public int[] Known { get; set; }
        public int[] Learning { get; set; }
        public int[] Unknown { get; set; }
        public int[] NotYetLearnt { get; set; }

        [Obsolete]
        public int EstimatedKnowledge { get; set; }

        public int Uncovered { get; set; }
        public bool Rejected { get; set; }
        public bool Favourite { get; set; }
        public long DateAdded { get; set; }
    }
}
