/*
 * Classifies text against comma-separated word lists, one per Nature value, read from embedded
 * files named after each value. Each Is method checks a term against one list: a single word by
 * exact set membership, any other text by whether it contains any listed entry.
 */
using Domain;
using Olive;
using System.Collections.Generic;
using System.Linq;
using static System.Enum;

namespace Domain
{
    public static class TaggedWords
    {
        public enum Nature { Dirty, Adult, Inspiring, Sensitive }

        /// <summary>
        /// Built once during static initialization, and every later lookup shares these sets.
        /// </summary>
        static readonly Dictionary<Nature, HashSet<string>> Sources = LoadAll();

        public static HashSet<string> GetWords(Nature nature) => Sources.TryGet(nature);

        public static bool IsDirty(string term, WordType type) => Matches(term, type, Nature.Dirty);

        public static bool IsAdult(string term, WordType type) => Matches(term, type, Nature.Adult);

        public static bool IsInspiring(string term, WordType type) => Matches(term, type, Nature.Inspiring);

        public static bool IsSensitive(string term, WordType type) => Matches(term, type, Nature.Sensitive);

        static bool Matches(string term, WordType type, Nature nature)
        {
            // Empty terms never match, whichever list is checked.
            if (term.IsEmpty()) return false;

            if (type == WordType.Word) return Sources[nature].Contains(term);

            return term.ContainsAny(Sources[nature]);
        }

        /// <summary>
        /// Every Nature value gets a key here, so the indexers in Matches find a set for any
        /// defined value.
        /// </summary>
        static Dictionary<Nature, HashSet<string>> LoadAll() => GetValues(typeof(Nature)).Cast<Nature>().ToDictionary(n => n, n => Load($"Tags.{n}.txt"));

        static HashSet<string> Load(string file) => new HashSet<string>(System.GeneralExtensions.ReadEmbeddedFile(file).Split(',').Trim());
    }
}
