/*
 * Maps word ids to learning records, which are parsed from and written back to a comma-separated
 * string, and offers filtered views ordered by word rank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zebble;

namespace Domain
{
    public class LearningCollection : Dictionary<int, Learning>
    {
        public LearningCollection(Dictionary<int, Learning> data) : base(data) { }

        public static LearningCollection Parse(string serialized)
        {
            // Entries that fail to deserialize are dropped, and repeated word ids are collapsed so
            // that ToDictionary does not throw on a duplicate key.
            return new LearningCollection(serialized.OrEmpty().Split(',')
                  .Trim().Select(Learning.Deserialize).ExceptNull()
                  .Distinct(x => x.WordId).ToDictionary(x => x.WordId, x => x));
        }

        /// <summary>
        /// Locks on the collection itself and snapshots it with ToArray before joining the
        /// serialized entries with commas.
        /// </summary>
        public string Serialize() { lock (this) return this.ToArray().Select(x => x.Value.Serialize()).ToString(","); }

        public Learning[] Active()
        {
            // Active means not yet learnt and linked to a loaded word, lowest rank first.
            return Values.Except(c => c.IsLearnt)
                .Where(x => x.Word != null)
                .OrderBy(v => v.Word.Rank).ToArray();
        }

        public Learning[] Due() => Started().Where(v => v.IsEverLearnt() && v.IsPracticeDue()).ToArray();

        public Learning[] DueLater() => Started().Except(x => x.IsPracticeDue()).ToArray();

        public Learning[] Started()
        {
            // Narrows Active to items ever learnt and worth learning; ties on rank go by practice
            // due time, then by higher RememberCount. Due and DueLater split this list on
            // IsPracticeDue.
            return Active().Where(v => v.IsEverLearnt() && v.IsWorthLearning())
                .OrderBy(x => x.Word.Rank)
                .ThenBy(x => x.PracticeDue())
                .ThenByDescending(x => x.RememberCount)
                .ToArray();
        }

        /// <summary>
        /// Returns the default value when no learning exists for the word's id.
        /// </summary>
        public Learning For(Word word) => this.GetOrDefault(word.ID);
    }
}
