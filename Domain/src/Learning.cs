/*
 * Tracks one user's spaced-repetition progress on a single word, with every date stored as a short
 * count of days after BigBang. Remembering advances RememberCount, which indexes Delays to set the
 * next review date and the progress shown. Forgetting and looking up stamp their own day fields.
 * Serialize and Deserialize convert a record to and from
 * "wordId|firstExposed|forgot[-remembered]|lookUps|remembers". Combine merges several copies of
 * one word's record. Remember and look-up updates report the change through UserKnowledge.Changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Olive;
using Newtonsoft.Json;

namespace Domain
{
    public partial class Learning
    {
        /// <summary>
        /// Taking .Date drops the time, so every day number is counted from midnight. A day field
        /// of 0 is treated throughout as not yet set.
        /// </summary>
        public static readonly DateTime BigBang = new DateTime(2018, 1, 1, 1, 1, 1, DateTimeKind.Utc).Date;

        /// <summary>
        /// Indexed by RememberCount to give the days until the next review. A count of 0 waits 1
        /// day, 5 waits 7 days, and 11 or more waits 180. Reaching 12 remembers (the length) makes
        /// the word learnt.
        /// </summary>
        public static readonly int?[] Delays = new int?[] { 1, 1, 2, 3, 4, 7, 14, 30, 60, 90, 180, 180 };

        public int WordId;
        public short DayLastLookedUp;

        [JsonIgnore] public Word Word;

        public short DayFirstExposed, DayLastRemembered;
        public byte RememberCount, LookUpCount;
        public short DayLastForgot;
        public bool InLearningProcess;
        public byte LearningProcessCorrectCount;

        public WordType Type() => Word.Type;

        public Learning() { }

        protected Learning(Word word)
        {
            WordId = word.ID;
            Word = word;
        }

        public static Learning CreateNew(Word word) => new Learning { WordId = word.ID, Word = word };

        public DateTime DateFirstExposed() => BigBang.AddDays(DayFirstExposed);

        public bool FirstExposedSince(int daysAgo) => Since(DateFirstExposed(), daysAgo);

        public DateTime DateLastLookedUp() => BigBang.AddDays(DayLastLookedUp);

        /// <summary>
        /// Days 0 and 1 both count as never remembered. RememberedSince then compares against null,
        /// which is always false.
        /// </summary>
        public DateTime? DateLastRemembered() => DayLastRemembered <= 1 ? null : (DateTime?)BigBang.AddDays(DayLastRemembered);

        public bool RememberedSince(int daysAgo) => Since(DateLastRemembered(), daysAgo);

        public int CountExposed() => LookUpCount + RememberCount;

        /// <summary>
        /// The versions array must be non-empty because the first entry supplies WordId. The result
        /// carries only WordId, with Word left unset.
        /// </summary>
        public static Learning Combine(Learning[] versions)
        {
            var result = new Learning { WordId = versions[0].WordId };

            result.DayFirstExposed = versions.Min(x => x.DayFirstExposed);
            result.DayLastLookedUp = versions.Max(x => x.DayLastLookedUp);
            result.DayLastForgot = versions.Max(x => x.DayLastForgot);
            result.DayLastRemembered = versions.Max(x => x.DayLastRemembered);
            result.LookUpCount = versions.Max(x => x.LookUpCount);
            // The remember count comes from the version with the latest decision rather than from
            // the highest count. If A forgot on day 300 with count 2 and B remembered on day 280
            // with count 4, the result is 2.
            result.RememberCount = versions.WithMax(x => Math.Max(x.DayLastForgot, x.DayLastRemembered))?.RememberCount ?? 0;

            return result;
        }

        public bool HasValue() => DayFirstExposed > 0 || DayLastForgot > 0 || DayLastRemembered > 0 || LookUpCount > 0 || RememberCount > 0;

        public static Learning Deserialize(string text)
        {
            var parts = text.Split('|');
            if (parts.Length < 5) return null;

            // "150-160" gives forgot 150 and remembered 160. A bare "150" gives 150 for both,
            // because First and Last then read the same single element.
            var forgotRemembered = parts[2].Split('-').Trim().ToArray();

            var word = Words.ById(parts[0].FastToInt());
            // Records for word ids that Words does not know are dropped as null.
            if (word == null) return null;

            var result = CreateNew(word);
            result.DayFirstExposed = parts[1].FastToShort();
            result.DayLastForgot = forgotRemembered.First().FastToShort();
            result.DayLastRemembered = forgotRemembered.Last().FastToShort();
            result.LookUpCount = (byte)parts[3].FastToInt();
            result.RememberCount = (byte)parts[4].FastToInt();

            // A record that has remembers but no remembered day gets today's day, so PracticeDue
            // measures from now rather than from BigBang.
            if (result.DayLastRemembered == 0 && result.EverLearnt()) result.DayLastRemembered = CurrentDayNumber();

            return result;
        }

        public bool IsIn(List<Learning> others) => others.Any(v => v.WordId == WordId);

        public string Serialize()
        {
            var result = new StringBuilder();

            Serialize(result);

            return result.ToString();
        }

        internal void Serialize(StringBuilder into)
        {
            into.Append(WordId);
            into.Append('|');
            into.Append(DayFirstExposed);
            into.Append('|');
            into.Append(DayLastForgot);

            // The dash part is written only when the two days differ. Deserialize reads a single
            // value back into both fields, so "150" round-trips to forgot 150 and remembered 150.
            if (DayLastRemembered != DayLastForgot)
            {
                into.Append('-');
                into.Append(DayLastRemembered);
            }

            into.Append('|');
            into.Append(LookUpCount);
            into.Append('|');
            into.Append(RememberCount);
        }

        public override string ToString() => Word?.Text;

        /// <summary>
        /// Local today minus BigBang. DateTime subtraction ignores Kind, so the UTC marking on
        /// BigBang does not shift the result.
        /// </summary>
        public static short CurrentDayNumber() => (short)(DateTime.Today - BigBang).TotalDays;

        public DateTime DateLastDecided() => BigBang.AddDays(Math.Max(DayLastRemembered, DayLastForgot));

        public bool DecidedSince(int daysAgo) => Since(DateLastDecided(), daysAgo);

        public bool DecidedToday() => DateLastDecided() == BigBang.AddDays(CurrentDayNumber());

        public bool ExposedToday() => DateFirstExposed() == BigBang.AddDays(CurrentDayNumber());

        public bool IsLearnt() => RememberCount >= Delays.Length;

        /// <summary>
        /// Gets the next time a word needs to be practiced
        /// </summary>
        public DateTime? PracticeDue()
        {
            // Returns null for learnt words, for words with no decision yet, and for words never
            // remembered, so only words already in review get a due date.
            if (IsLearnt()) return null;
            if (DayLastRemembered == 0 && DayLastForgot == 0) return null; // Can't judge on exposed only
            if (!EverLearnt()) return null;

            var nextDelay = GetNextDelay();
            // The due date counts from the later of the last remembered and forgotten days. A
            // count of 3 with the last decision on day D gives D plus 3 days.
            return DateLastDecided().AddDays(nextDelay ?? 100);
        }

        public bool IsPracticeDue()
        {
            var now = DateTime.Now;
            var practiceDue = PracticeDue();

            if (practiceDue is null) return false;

            // The due date is a midnight, so practice becomes due as soon as that day begins in
            // local time.
            return now > practiceDue;
        }

        public int? GetNextDelay(int? rememberCount = null)
        {
            // The count is capped at the last index, so every count from 11 upward shares the
            // final 180-day delay.
            var index = (rememberCount ?? RememberCount).LimitMax(Delays.Length - 1);
            return Delays.ElementAtOrDefault(index);
        }

        /// <summary>
        /// The learnt count is taken as a share of the 12 delays and capped at 100, so 6 remembers
        /// give 50.
        /// </summary>
        public int GetLearntPercentage() => (int)GetLearntCount().AsPercentageOf(Delays.Length, true, 0).LimitMax(100);

        public int GetLearntCount()
        {
            int count = RememberCount;

            // More than two look-ups with no remembers still count as one step of progress.
            if (LookUpCount > 2 && count == 0) count = 1;

            return count.LimitMax(Delays.Length);
        }

        public string GetNextDelayText(int? rememberCount = null)
        {
            var value = GetNextDelay(rememberCount);
            if (value is null) return "Later";

            switch (value)
            {
                case 0: return "Today";
                case 1: return "Tomorrow";
            }

            // The month check runs first, so 30, 60 and 180 read in months, and 7 and 14 read in
            // weeks. A delay such as 4 falls through to plain days.
            if (value % 30 == 0)
                return "In " + "month".ToCountString(value.Value / 30, null);

            else if (value % 7 == 0)
                return "In " + "week".ToCountString(value.Value / 7, null);

            else return $"In {value} days";
        }

        public bool EverLearnt() => RememberCount > 0;

        public bool IsEverLearnt() => RememberCount > 0 || LookUpCount > 2;

        public string VisualizeProgress()
        {
            if (!IsEverLearnt())
                return $@"<font class=""progress-back"" color=""{SolverioColors.Red}"">NEW!</font>";

            // The bar has 11 blocks, one fewer than the 12 remembers needed for IsLearnt.
            var total = Delays.Length - 1;
            int owned = RememberCount;
            // Any look-up shows at least one filled block, and the bar never goes past the last
            // delay.
            owned = owned.LimitMin(LookUpCount > 0 ? 1 : 0).LimitMax(total);
            // Words the user is certain to know show a full bar whatever their counts.
            if (UserSession.Knowledge.CertainlyIncludes(Word)) owned = total;
            var front = Enumerable.Range(0, owned).Select(x => "▀ ").ToString("");
            var back = Enumerable.Range(0, total - owned).Select(x => "▀ ").ToString("");

            var backColor = UI.UIContext.IsDark() ? SolverioColors.DarkC : "#e0e0e0";

            return front + $@"<font class=""progress-back"" color=""{backColor}"">{back}</font>";
        }

        public bool NeverLearnt() => RememberCount == 0;

        public bool IsExperiencedEnough() => RememberCount > 5;

        public bool SetExposedToday()
        {
            // Only the first exposure is stamped, and later calls leave it unchanged. The method
            // always returns true.
            if (DayFirstExposed == 0) DayFirstExposed = CurrentDayNumber();

            return true;
        }

        public bool TryUpdateDayLastForgot()
        {
            var saved = DayLastForgot;

            DayLastForgot = CurrentDayNumber();
            if (DayFirstExposed == 0) DayFirstExposed = DayLastForgot;

            // Returns false when the word was already marked forgotten today.
            return saved != DayLastForgot;
        }

        public bool SetRememberedToday()
        {
            var saved = DayLastRemembered;
            DayLastRemembered = CurrentDayNumber();
            if (DayFirstExposed == 0) DayFirstExposed = DayLastRemembered;

            // A second remember on the same day does not count again. It does count when
            // RememberCount is still 0, so the first remember is never lost.
            if (saved == DayLastRemembered && EverLearnt()) return false;

            RememberCount += 1;

            UserKnowledge.Changed(KnowledgeChangedReason.Remember, Word);
            return true;
        }

        public bool SetLookedUpToday()
        {
            DayLastLookedUp = CurrentDayNumber();
            // The look-up day is stamped first, but a look-up on a day the word was forgotten adds
            // nothing to LookUpCount and raises no change.
            if (DayLastForgot == CurrentDayNumber()) return false;

            LookUpCount += 1;

            UserKnowledge.Changed(KnowledgeChangedReason.LookUp, Word);
            return true;
        }

        bool Since(DateTime? date, int daysAgo)
        {
            // Measured from local midnight daysAgo days back. A null date compares as false.
            DateTime since = System.DateTime.Now.Date.AddDays(-daysAgo);

            return date >= since;
        }

        public int CalculateLearningCount(int daysUntilReview)
        {
            // The position of the first matching delay, plus one, and capped at 12. A delay of 7
            // gives 6, and 180 gives 11 because its first occurrence is index 10.
            return (Delays.IndexOf(daysUntilReview) + 1).LimitMax(Delays.Length);
        }

        public override bool Equals(object obj)
        {
            // Two records for the same word are equal whatever their progress, which is what IsIn
            // also relies on.
            if (!(obj is Learning other)) return false;
            return other.WordId == WordId;
        }

        public override int GetHashCode() => WordId;
    }
}
