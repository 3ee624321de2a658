using Olive;

namespace Domain
{
    partial class KnowledgeRange
    {
        /// <summary>
        /// The index of the last range of the knowledge map (ranges of 100 words by rank, from 0).
        /// </summary>
        public static int MaxRange() => (Domain.Words.AllWords().Length - 1).LimitMin(0) / RangeSize;
    }
}
