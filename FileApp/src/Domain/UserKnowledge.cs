/*
 * Tells whether the current user knows a word, using the Known and Unknown collections of
 * User.Current. A word in neither collection is uncertain. AddToLearn and AddToKnew move a word
 * from one collection to the other, so it ends up in only one of them, and they save the user file
 * by default.
 */
namespace Domain
{
    public class UserKnowledge
    {
        static WordCollection Known => User.Current.Known;
        static WordCollection Unknown => User.Current.Unknown;
        static LearningCollection Learnings => User.Current.Learnings;

        public static bool IsUncertain(Learning learning) => learning != null && IsUncertain(learning.WordId);
        public static bool IsUncertain(Word word) => word != null && IsUncertain(word.ID);
        /// <summary>
        /// Uncertain means the word is in neither collection.
        /// </summary>
        public static bool IsUncertain(int wordId) => Known.Lacks(wordId) && Unknown.Lacks(wordId);

        static bool CertainlyIncludes(int wordId) => Known.Contains(wordId);
        public static bool CertainlyIncludes(Word word) => CertainlyIncludes(word.ID);

        /// <summary>
        /// True when the rank is below 300, or the word is Known, or its rank is below
        /// Ideal.RangeFrom minus 4000 and it is not marked Unknown. For example, with RangeFrom
        /// 10000, an unmarked word of rank 5000 is included, but one of rank 7000 is not unless
        /// Known.
        /// </summary>
        public static bool Includes(Word word) // Include means: we certainly know it, or, we don't know that we don't
        {
            if (word.Rank < 300) return true;
            if (CertainlyIncludes(word)) return true;
            if (word.Rank < WordRangeKnowledge.Ideal.RangeFrom - 4000 && Unknown.Lacks(word)) return true;
            return false;
        }

        public static bool CertainlyIncludes(Learning learning) => CertainlyIncludes(learning.WordId);

        /// <summary>
        /// Only an explicit Unknown entry counts as lacking, so uncertain words are not lacking.
        /// </summary>
        public static bool Lacks(int wordId) => Unknown.Contains(wordId);
        public static bool Lacks(Word word) => Lacks(word.ID);
        public static bool Lacks(Learning learning) => Lacks(learning.WordId);

        /// <summary>
        /// Also records the word in Recently.Discovered.
        /// </summary>
        public static void AddToLearn(Word word, bool save = true)
        {
            Known.Remove(word);
            Unknown.Add(word);
            Recently.Discovered.Add(word);

            if (save) UserFile.SaveInBackground();
        }

        /// <summary>
        /// Also removes any learning entry for the word.
        /// </summary>
        public static void AddToKnew(Word word, bool save = true)
        {
            Unknown.Remove(word);
            Known.Add(word);
            Learnings.Remove(word.ID);

            if (save) UserFile.SaveInBackground();
        }
    }
}
