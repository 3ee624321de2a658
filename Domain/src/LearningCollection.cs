/*
 * Holds a user's learnings keyed by word id. They are read from and written to a comma-separated
 * string, and Serialize keeps only entries that were ever learnt. Active, Due and NotYetLearnt are
 * filtered views built on one another. FixData prunes weak entries and backfills missing
 * first-exposure days.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Domain
{
    public class LearningCollection : Dictionary<int, Learning>
    {
        internal User User;

        public LearningCollection(Dictionary<int, Learning> Data) : base(Data) { }

        internal static LearningCollection Parse(string learnings)
        {
            // Null input gives an empty collection, and entries that deserialize to null are
            // dropped. Duplicates are collapsed to one per word id so that ToDictionary does not
            // throw on a repeated key.
            return new LearningCollection(learnings.OrEmpty().Split(',').Trim().Select(Learning.Deserialize).ExceptNull().Distinct(x => x.WordId).ToDictionary(x => x.WordId, x => x));
        }

        public string Serialize()
        {
            var result = new StringBuilder();
            var first = true;

            // The snapshot is taken under the lock that adds take (LearningExtensions), so a
            // learning added by another thread meanwhile cannot break the enumeration.
            Learning[] learnings;
            lock (this) learnings = Values.ExceptNull().Where(x => x.EverLearnt()).ToArray();

            foreach (var learning in learnings)
            {
                if (first) first = false;
                else result.Append(',');

                learning.Serialize(result);
            }

            return result.ToString();
        }

        public Learning[] Active(WordType? type = null)
        {
            var result = new List<Learning>();
            // Entries without a Word are excluded, which also keeps the OrderBy on Word.Rank from
            // reading a null.
            result.AddRange(Values.Except(x => x.IsLearnt()).Except(x => x.Word == null)
                .Where(x => !type.HasValue || x.Type() == type)
                .OrderBy(v => v.Word.Rank));

            return result.ToArray();
        }

        public Learning[] Due(WordType? type = null)
        {
            var result = new List<Learning>();
            result.AddRange(
                Active(type)
                .ToArray().Where(v => v.EverLearnt() && v.IsPracticeDue())
                .OrderBy(x => x.PracticeDue())
                .ThenBy(x => x.Word.Rank));

            return result.ToArray();
        }

        public Learning[] NotYetLearnt(WordType? type = null)
        {
            var result = new List<Learning>();

            // Active cards that are not Learnt() yet
            result.AddRange(Active(type)
                .Except(v => v.EverLearnt()));

            return result.ToArray();
        }

        public void FixData()
        {
            // Removes entries never remembered, and entries remembered only once whose last recall
            // is more than a year old.
            this.RemoveWhere(x => x.Value.RememberCount == 0);
            this.RemoveWhere(x => x.Value.RememberCount == 1 && x.Value.DateLastRemembered() < DateTime.Today.AddYears(-1));

            foreach (var item in Active().Where(x => x.DayFirstExposed == 0 && x.EverLearnt() && x.DayLastRemembered > 0))
            {
                // Sums the delays at indexes 0 through RememberCount, so RememberCount 2 adds the
                // first three delay values. That sum is subtracted from DayLastRemembered, floored
                // at 0.
                var remainingDays = Learning.Delays.TakeWhile((_, i) => i <= item.RememberCount).Sum(v => v.Value);

                item.DayFirstExposed = (short)((item.DayLastRemembered - remainingDays).LimitMin(0));
            }
        }
    }
}
