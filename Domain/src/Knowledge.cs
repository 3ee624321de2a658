/*
 * Answers questions about the current user's word knowledge. The static Knowledge class builds a
 * fresh KnowledgeProvider over UserSession.Current on every call and turns Word results into
 * Learning objects. KnowledgeProvider reads the user's Learnings, Knowledge, Known and Unknown
 * collections. KnowledgeRange summarises one slice of a word list by counting how many of its
 * words are in the known and unknown collections.
 */
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain
{
    public static class Knowledge
    {
        public static readonly AsyncEvent Changed = new AsyncEvent();

        /// <summary>
        /// A new provider is made on each access, so each call reads whichever user is current at
        /// that moment.
        /// </summary>
        static KnowledgeProvider Provider => new KnowledgeProvider(UserSession.Current);

        public static IEnumerable<Learning> StartedLearning(WordType? type = null) =>
            Provider.StartedLearning(type).Learnings();

        public static Learning[] StartLater(WordType type) =>
            Provider.StartLater(type).Learnings();

        public static Learning[] StartLater() => Provider.StartLater().Learnings();

        public static HashSet<int> KnownWordIds(WordType? type = null) => Provider.KnownWordIds(type);

        public static int TotalUncovered() => Provider.TotalUncovered();
    }

    public class KnowledgeProvider
    {
        User user;

        public KnowledgeProvider(User User) => user = User;

        public Word[] StartedLearning(WordType? type = null)
        {
            // Holds the lock on user.Learnings while ToArray materialises the query. Learnings in
            // Knowledge.CertainlyIncludes are left out, and only those with EverLearnt are kept.
            lock (user.Learnings)
                return user.Learnings.Values.Except(user.Knowledge.CertainlyIncludes)
                    .Where(x => x.EverLearnt()).Select(x => x.Word)
                    .Where(x => !type.HasValue || x.Type == type.Value).ToArray();
        }

        public Word[] StartLater(WordType? type = null)
        {
            // Unknown words minus those already started, so under the same type filter a word
            // never appears in both lists.
            var except = new HashSet<Word>(StartedLearning(type));

            if (!type.HasValue)
                return user.Unknown.Words(x => except.Lacks(x));

            return user.Unknown.Words(x => x.Type == type && except.Lacks(x));
        }

        public Word[] AlreadyKnew(WordType? type = null) =>
            user.Known.Words(x => !type.HasValue || x.Type == type);

        public HashSet<int> KnownWordIds(WordType? type = null) =>
             new (user.Known.Words(x => !type.HasValue || x.Type == type).Select(x => x.ID));

        public int TotalUncovered() => user.Known.Count() + user.Unknown.Count();
    }

    public partial class KnowledgeRange
    {
        public const int RangeSize = 100;

        public readonly Word[] Words;
        public readonly int Index, From, To;

        public readonly int
            Known, Unknown, Certain, Uncertain, Size;

        public KnowledgeRange(Word[] words, int from, WordCollection known, WordCollection unknown)
        {
            Words = words;
            From = from;
            // For 100 words starting at 200, To is 299 and Index is 200 / 100 + 1 = 3. Title then
            // gives 'Range 299', and ToString gives '200:299 -> n?', where n is the uncertain
            // count.
            To = from - 1 + words.Length;

            Index = From / RangeSize + 1;

            Size = words.Length;

            Known = words.Count(known.Contains);
            Unknown = words.Count(unknown.Contains);
            Certain = Known + Unknown;
            Uncertain = Size - Certain;
        }

        public override string ToString() => From + ":" + To + " -> " + Uncertain + "?";

        public string Title()
        {
            if (Index == 1)
                return "Top " + RangeSize;

            return "Range " + To.ToString("N0");
        }
    }
}
