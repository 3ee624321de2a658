/*
 * Tracks one user's spaced-repetition progress on one word, storing days as short counts from a
 * fixed epoch day and a remember count that indexes a ladder of review delays. Remembered and
 * Forgot record today's decision and adjust the count, and LookedUp counts lookups. Each counted
 * change writes the record into User.Current.Learnings and asks UserFile for a background save.
 * Serialize and Deserialize use a pipe-separated text form, and Combine merges several stored
 * versions of one word's record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UI;
using Zebble;
using Zebble.Device;

namespace Domain
{
	public class Learning
	{
		/// <summary>
		/// Review delays in days, indexed by remember level; RememberCount reaching the array
		/// length (8) marks the word learnt.
		/// </summary>
		static readonly int?[] Delays = new int?[] { 1, 3, 7, 14, 30, 60, 90, 180 };
		internal short DayLastRemembered;
		internal short DayLastForgot;
		public int WordId;
		[JsonIgnore]
		public Word Word;
		public short DayFirstExposed;
		public short DayLastLookedUp;
		public byte RememberCount;
		public byte LookUpCount;
		public static readonly DateTime BigBang = new DateTime(2018, 1, 1, 1, 1, 1, DateTimeKind.Utc).Date;

		/// <summary>
		/// Whole days from BigBang to the device's UTC today.
		/// </summary>
		static short CurrentDayNumber() =>
			 (short)LocalTime.UtcToday.Subtract(BigBang).TotalDays;

		/// <summary>
		/// Returns the stored record, or a new one that enters the dictionary only on its first
		/// Save.
		/// </summary>
		public static Learning Of(Word word)
		{
			if (word == null) return null;
			lock (User.Current.Learnings)
			{
				if (User.Current.Learnings.TryGetValue(word.ID, out var found))
					return found;

				return new Learning(word);
			}
		}

		public override string ToString() => Word?.Text;

		/// <summary>
		/// Latest decision day; with neither day set, both are 0 and this is BigBang itself.
		/// </summary>
		public DateTime DateLastDecided => BigBang.AddDays(Math.Max(DayLastRemembered, DayLastForgot));

		public bool DecidedToday => DateLastDecided == BigBang.AddDays(CurrentDayNumber());

		public bool IsLearnt => RememberCount >= Delays.Length;

		public bool IsPracticeDue()
		{
			var utcNow = LocalTime.UtcNow;
			// The pattern also fails for a learnt word, whose due date is null.
			return PracticeDue() is DateTime d && utcNow > d;
		}

		public DateTime? PracticeDue()
		{
			if (IsLearnt) return null;
			// Example: RememberCount 2 gives Delays[2] = 7, so practice is due seven days after
			// the last decision.
			return DateLastDecided.AddDays((GetNextDelay() ?? 100));
		}

		internal void LookedUp()
		{
			Recently.Reviewed.Add(Word);

			// Looking a solverio again on a day it was already forgotten does not add to
			// LookUpCount.
			if (DayLastForgot == CurrentDayNumber()) return;

			LookUpCount++;
			Save();
		}

		internal void Remembered()
		{
			Today.Decide(Word);
			Recently.Reviewed.Add(Word);

			var oldDayLastRemembered = DayLastRemembered;
			DayLastRemembered = CurrentDayNumber();
			if (DayFirstExposed == 0) DayFirstExposed = DayLastRemembered;
			// Only the first remember on a given day raises RememberCount and saves;
			// DayFirstExposed 0 means never exposed, so the first decision day fills it.
			if (oldDayLastRemembered == DayLastRemembered) return;

			RememberCount++;
			Save();
		}

		public void Forgot()
		{
			Today.Decide(Word);

			// TryUpdateDayLastForgot is the left operand, so it always runs; a repeated forget on
			// the same day with the count already 0 skips the save.
			if (TryUpdateDayLastForgot() || RememberCount != 0)
			{
				RememberCount = 0;
				Save();
			}
		}

		private bool TryUpdateDayLastForgot()
		{
			var oldDayLastForgot = DayLastForgot;
			DayLastForgot = CurrentDayNumber();
			if (DayFirstExposed == 0) DayFirstExposed = DayLastForgot;

			return oldDayLastForgot != DayLastForgot;
		}

		void Save()
		{
			// Inserts or replaces by WordId, which is how a record created by Of becomes stored.
			User.Current.Learnings[WordId] = this;
			UserFile.SaveInBackground();
		}

		/// <summary>
		/// Lookups only raise the level when no explicit count is passed. Example: RememberCount 0
		/// and LookUpCount 3 give level 1, i.e. 3 days.
		/// </summary>
		public int? GetNextDelay(int? rememberCount = null)
		{
			var level = rememberCount ?? RememberCount;
			level = level.LimitMax(Delays.Length - 1);

			if (level == 0 && !rememberCount.HasValue && LookUpCount >= 3)
				level = 1;

			return Delays.ElementAtOrDefault(level);
		}

		public int GetLearntPercentage()
		{
			int level = RememberCount;

			if (LookUpCount > 2 && level == 0) level = 1;

			// Example: level 4 gives 4 * 100 / 8 = 50.
			return level.LimitMax(Delays.Length) * 100 / Delays.Count();
		}

		public string GetNextDelayText(int? rememberCount = null)
		{
			return GetNextDelay(rememberCount) is int delay
				? delay == 1 ? "tomorrow" : $"in {delay} days"
				: "later";
		}

		public Learning() { }

		protected Learning(Word word)
		{
			WordId = word.ID;
			Word = word;
		}

		[JsonIgnore]
		public DateTime DateFirstExposed => BigBang.AddDays(DayFirstExposed);

		[JsonIgnore]
		public DateTime DateLastLookedUp => BigBang.AddDays(DayLastLookedUp);

		[JsonIgnore]
		public DateTime? DateLastRemembered => DayLastRemembered > 1 ? BigBang.AddDays(DayLastRemembered) : (DateTime?)null;

		public int CountExposed => LookUpCount + RememberCount;

		public static Learning Combine(Learning[] versions)
		{
			// versions[0] means the array must be non-empty; Word stays null. RememberCount comes
			// from the version with the latest decision, since the count only holds relative to
			// that decision.
			var result = new Learning { WordId = versions[0].WordId };
			result.DayFirstExposed = versions.Min(x => x.DayFirstExposed);
			result.DayLastLookedUp = versions.Max(x => x.DayLastLookedUp);
			result.DayLastForgot = versions.Max(x => x.DayLastForgot);
			result.DayLastRemembered = versions.Max(x => x.DayLastRemembered);
			result.LookUpCount = versions.Max(x => x.LookUpCount);
			result.RememberCount = versions.WithMax(x => Math.Max(x.DayLastForgot, x.DayLastRemembered))?.RememberCount ?? 0;

			return result;
		}

		public bool HasValue() => DayFirstExposed > 0 || DayLastForgot > 0 || DayLastRemembered > 0 || LookUpCount > 0 || RememberCount > 0;

		public static Learning Deserialize(string text)
		{
			// Form is id|firstExposed|forgot-remembered|lookups|remembers; when both days are
			// equal the middle part holds one number, and First and Last both return it.
			var parts = text.Split('|');
			if (parts.Length < 5) return null;

			var DaysLastDecided = parts[2]?.Split('-').Trim().ToArray();
			var word = Words.ById(parts[0].ToInt());
			if (word == null) return null;

			return new Learning(word)
			{
				DayFirstExposed = parts[1].ToShort(),
				DayLastForgot = DaysLastDecided.First().ToShort(),
				DayLastRemembered = DaysLastDecided.Last().ToShort(),
				LookUpCount = (byte)parts[3].ToInt(),
				RememberCount = (byte)parts[4].ToInt()
			};
		}

		/// <summary>
		/// Each character adds its offset from '0' with no sign or check; "307" builds 3, 30, 307,
		/// and an empty string gives 0.
		/// </summary>
		private static int ToInt(string number)
		{
			var result = 0;
			for (int i = 0; i < number.Length; i++)
			{
				result *= 10;
				result += (number[i] - '0');
			}

			return result;
		}

		private static short ToShort(string number) => (short)ToInt(number);

		public bool IsIn(List<Learning> others) => others.Any(v => v.WordId == WordId);

		public string Serialize()
		{
			// Distinct merges equal days: 50 and 50 give "50", 40 and 50 give "40-50".
			var daysLastDecided = new[] { DayLastForgot, DayLastRemembered }.Distinct().ToString("-");
			return $"{WordId}|{DayFirstExposed}|{daysLastDecided}|{LookUpCount}|{RememberCount}";
		}

		public bool IsWorthLearning()
		{
			// Words ranked below the larger of 7000 and the ideal range end plus 4000 qualify;
			// rarer words qualify only when they are not assessment words.
			var max = Math.Max(7000, WordRangeKnowledge.Ideal.RangeTo + 4000);

			if (Word.Rank < max) return true;
			if (AssessmentBatch.GetAssessmentWordIds().Lacks(WordId)) return true;

			return false;
		}

		public bool IsEverLearnt() => RememberCount > 0 || LookUpCount > 2;

		public string VisualizeProgress()
		{
			if (!IsEverLearnt())
				return $@"<font class=""progress-back"" color=""{SolverioColors.Red}"">NEW!</font>";

			// The bar has Delays.Length - 1 = 7 blocks; a lookup guarantees at least one filled
			// block, and certainly-known words fill all of them.
			var total = Delays.Length - 1;
			int owned = RememberCount;
			owned = owned.LimitMin(LookUpCount > 0 ? 1 : 0).LimitMax(total);
			if (UserKnowledge.CertainlyIncludes(Word)) owned = total;
			var front = Enumerable.Range(0, owned).Select(x => "▀ ").ToString("");
			var back = Enumerable.Range(0, total - owned).Select(x => "▀ ").ToString("");

			var backColor = UIContext.IsDark() ? SolverioColors.DarkC : "#e0e0e0";

			return front + $@"<font class=""progress-back"" color=""{backColor}"">{back}</font>";
		}
	}
}
