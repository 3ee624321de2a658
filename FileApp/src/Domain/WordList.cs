/*
 * A named, deduplicated word array that reports counts and percentages of known, unknown and
 * uncertain words, judged against the session knowledge. It also builds a per-word knowledge array
 * that feeds the knowledge map grid.
 */
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain
{
    public class WordList
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl = "Images/Categories/default.png";
        public Word[] Words { get; set; }

        /// <summary>
        /// A null array becomes empty, and a null icon keeps the default icon.
        /// </summary>
        public WordList(string name, Word[] words, string iconUrl = null, string description = null)
        {
            Name = name;
            Words = words.OrEmpty().Distinct().ToArray();
            IconUrl = iconUrl.Or(IconUrl);
            Description = description;
        }

        public void LoadWords(Word[] words) => Words = words.Distinct().ToArray();
        public int Count => Words.Length;
        public virtual IEnumerable<Word> Unknown() => Words.Where(UserSession.Knowledge.Lacks);
        public virtual IEnumerable<Word> Known() => Words.Where(UserSession.Knowledge.Includes);
        public virtual IEnumerable<Word> Uncertain() => Words.Where(x => UserSession.Knowledge.IsUncertain(x) && !UserSession.Knowledge.Includes(x));
        public string CountUnknown() => Unknown().Count().ToString();
        public string CountKnown() => Known().Count().ToString();
        public double PercentUnknown() => Unknown().Count().AsPercentageOf(Words.Length);
        /// <summary>
        /// The result is raised to at least 5, so 1 known word out of 100 reports 5.
        /// </summary>
        public double PercentKnown() => Known().Count().AsPercentageOf(Words.Length).LimitMin(5);
        public double PercentUncertain() => Uncertain().Count().AsPercentageOf(Words.Length);
        public string CountUncertain() => Uncertain().Count().ToString();
        public (string, string) UnknownInfo() => (Unknown().Count().ToString(), "learn");
        public (string, string) KnownInfo() => (Known().Count().ToString(), "knew");
        /// <summary>
        /// A zero count gives an empty count and an empty label.
        /// </summary>
        public (string, string) UncertainInfo() => (CountUncertain().Unless("0"), CountUncertain().Unless("0").IsEmpty() ? "" : "uncover");

        public bool?[] GetKnowledgeArray() => GenerateKnowledgeArray().ToArray();

        /// <summary>
        /// Yields one value per word in Words order, so each array index matches a word's position.
        /// Knew gives true, ToLearn gives false, and anything else gives null.
        /// </summary>
        IEnumerable<bool?> GenerateKnowledgeArray()
        {
            foreach (var word in Words)
                switch (UserSession.Knowledge.Of(word))
                {
                    case WordKnowledge.Knew: yield return true; break;
                    case WordKnowledge.ToLearn: yield return false; break;
                    default: yield return null; break;
                }
        }

        public object Reference { get; set; }
    }
}
