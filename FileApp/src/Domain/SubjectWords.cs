/*
 * A word list over a knowledge range that classifies words by the session's explicit Known and
 * Unknown sets.
 */
using System.Linq;
using Olive;

namespace Domain
{
    internal class RangeWordList : WordList
    {
        public RangeWordList(KnowledgeRange range) : base(range.Title(), range.Words, "Images/Categories/ranges.jpg", "of the most useful English words")
        {
            Reference = range;
        }
        /// <summary>
        /// A word must pass both the base knowledge check and the Known set.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Word> Known() => base.Known().Where(UserSession.Current.Known.Contains);
        public override System.Collections.Generic.IEnumerable<Word> Unknown() => base.Unknown().Where(UserSession.Current.Unknown.Contains);
        /// <summary>
        /// Uncertain here means the word is in neither set.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Word> Uncertain() => Words.Where(x => UserSession.Current.Known.Lacks(x) && UserSession.Current.Unknown.Lacks(x));
    }
}
