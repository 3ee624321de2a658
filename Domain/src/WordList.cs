/*
 * Named, deduplicated word collection with views and counts based on what the user knows.
 */
using Olive;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public partial class WordList
    {
        public string Name { get; set; }

        public string IconName { get; set; }
        Word[] words;

        public string Description { get; set; }

        public WordList(string name, Word[] words, string iconName = null, string description = null)
        {
            Name = name;
            Words = words;
            IconName = iconName;
            Description = description;
        }

        public Word[] Words
        {
            get => words;
            // A null value becomes an empty array and duplicates are removed, so Count and the
            // percentages always see a non-null array.
            set => words = value.OrEmpty().Distinct().ToArray();
        }

        public int Count => Words.Length;

        public virtual IEnumerable<Word> Unknown() => Words.Where(UserSession.Knowledge.Lacks);
        public virtual IEnumerable<Word> Known() => Words.Where(UserSession.Knowledge.Includes);

        public string CountUnknown() => Unknown().Count().ToString();
        public string CountKnown() => Known().Count().ToString();
        public string CountUncertain() => Uncertain().Count().ToString();
        public (string, string) UnknownInfo() => (Unknown().Count().ToString(), "learn");
        public (string, string) KnownInfo() => (Known().Count().ToString(), "knew");
        /// <summary>
        /// A zero count yields ("", ""). Otherwise it yields the count and "uncover".
        /// </summary>
        public (string, string) UncertainInfo() => (CountUncertain().Unless("0"), CountUncertain().Unless("0").IsEmpty() ? "" : "uncover");
        public virtual IEnumerable<Word> Uncertain() => Words.Where(UserSession.Knowledge.IsUncertain);
        /// <summary>
        /// AsPercentageOf receives Words.Length, which is 0 for an empty list.
        /// </summary>
        public double PercentUnknown() => Unknown().Count().AsPercentageOf(Words.Length, true, 0);
        /// <summary>
        /// Known percentage is floored at 5, so 0 known of 40 words still reports 5.
        /// </summary>
        public double PercentKnown() => Known().Count().AsPercentageOf(Words.Length, true, 0).LimitMin(5);
        public double PercentUncertain() => Uncertain().Count().AsPercentageOf(Words.Length, true, 0);

        public bool?[] GetKnowledgeArray() => GenerateKnowledgeArray().ToArray();

        IEnumerable<bool?> GenerateKnowledgeArray()
        {
            // Knew maps to true and ToLearn to false. Every other knowledge state maps to null,
            // one entry per word in list order.
            foreach (var word in Words)
                switch (UserSession.Knowledge.Of(word))
                {
                    case WordKnowledge.Knew:
                        yield return true;
                        break;
                    case WordKnowledge.ToLearn:
                        yield return false;
                        break;
                    default:
                        yield return null;
                        break;
                }
        }

        public object Reference { get; set; }

        /// <summary>
        /// ToDictionary throws if two words share a PrimarySenseId.
        /// </summary>
        public CustomWordList ToCustomList() => new CustomWordList
        {
            Name = Name,
            WordsSense = Words.ToDictionary(x => x.PrimarySenseId, x => x)
        };
    }
}
