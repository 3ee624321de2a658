/*
 * Word list for a knowledge range. It narrows the known, unknown and uncertain views using the
 * user's current knowledge.
 */
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class RangeWordList : WordList
    {
        static UserKnowledge Knowledge => UserSession.Knowledge;

        public RangeWordList(KnowledgeRange range) : base(range.Title(), range.Words, "Images/Categories/ranges.jpg")
        {
            Reference = range;
        }

        /// <summary>
        /// Keeps only base-known words that the knowledge store also certainly includes.
        /// </summary>
        public override IEnumerable<Word> Known() => base.Known().Where(Knowledge.CertainlyIncludes);

        public override IEnumerable<Word> Unknown() => base.Unknown().Where(Knowledge.Lacks);

        public override IEnumerable<Word> Uncertain() => Words.Where(Knowledge.IsUncertain);
    }
}
