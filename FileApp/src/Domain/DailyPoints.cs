/*
 * Tracks learning time as seconds per day, keyed by the number of days since a fixed start date,
 * and turns it into daily, weekly and monthly reports in minutes. RegisterWatcher starts a
 * one-second timer that adds a second to today's count whenever Counts finds the app active, in
 * the foreground, recently touched and on a learning page. SecondsToday reads and writes the
 * current user's DailySeconds and raises Updated on every write. An instance parses from and
 * writes back to a "day:seconds|day:seconds" string.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zebble;
using Zebble.Services;

namespace Domain
{
	public class DailyPoints : ConcurrentDictionary<int, int>
	{
		static Timer Timer;

		static bool IsForeground = true;

		public static readonly DateTime BigBang = new(2019, 1, 1, 0, 0, 0);

		string GetDayName(int daynumber) => BigBang.AddDays(daynumber).DayOfWeek.ToString().Substring(0, 3);

		/// <summary>
		/// Whole days since BigBang, truncated; BigBang itself is day 0.
		/// </summary>
		int Day(DateTime day) => (int)day.Subtract(BigBang).TotalDays;

		/// <summary>
		/// Each builder yields the newest period first; reversing puts the oldest first, and Index
		/// is then reassigned so it runs from 0 in display order.
		/// </summary>
		public Period[] Report(DateRangeType type)
		{
			var report = type switch
			{
				DateRangeType.Daily => ReportDaily().ToArray(),
				DateRangeType.Weekly => ReportWeekly().ToArray(),
				DateRangeType.Monthly => ReportMonthly().ToArray(),
				_ => throw new NotImplementedException(),
			};

			report = report.Reverse().ToArray();
			for (var i = 0; i < report.Length; i++) report[i].Index = i;
			return report;
		}

		static int MinimumAvailableDay()
		{
			return User.Current.DailySeconds.FirstDay();
		}

		IEnumerable<Period> ReportDaily()
		{
			var min = MinimumAvailableDay();

			// Walks back from today for at most 7 days and stops before the first recorded day;
			// integer division means 119 seconds shows as 1 minute.
			for (var day = Day(LocalTime.Today), i = 0; i < 7 && day >= min; day--, i++)
			{
				yield return new Period
				{
					Index = i,
					Name = GetDayName(day),
					Value = User.Current.DailySeconds.GetOrDefault(day) / 60 // min time
				};
			}
		}

		IEnumerable<Period> ReportWeekly()
		{
			// Moving the limit back 6 days keeps the week that contains the first recorded day
			// even when that week starts earlier.
			var min = MinimumAvailableDay() - 6;
			var weekStart = Day(DateTime.Today.GetBeginningOfWeek());

			for (var i = 0; i < 4 && weekStart >= min; weekStart -= 7, i++)
			{
				var value = User.Current.DailySeconds.SumInRange(weekStart, weekStart + 7);
				var week = BigBang.AddDays(weekStart);
				// Week of the month from the week start's day: day 15 gives 1 + floor(14 / 7) = 3,
				// the 3rd week.
				var num = 1 + (int)Math.Floor((decimal)(week.Day - 1) / 7);

				yield return new Period
				{
					Index = i,
					Name = num.ToOrdinal() + " week " + week.ToString("MMM"),
					Value = value / 60
				};
			}
		}

		IEnumerable<Period> ReportMonthly()
		{
			var min = MinimumAvailableDay() - 28;
			var monthStart = DateTime.Today.GetBeginningOfMonth();
			var monthStartNo = Day(monthStart);

			for (var i = 0; i < 4 && monthStartNo >= min; i++)
			{
				var monthEnd = monthStart.GetEndOfMonth();
				var monthEndNo = Day(monthEnd);
				// SumInRange excludes its upper bound, so 1 is added to include the month's last
				// day.
				var value = User.Current.DailySeconds.SumInRange(monthStartNo, monthEndNo + 1);

				yield return new Period
				{
					Index = i,
					Name = monthStart.ToString(@"MMM") + "<br/>" + monthStart.ToString(@"yyyy"),
					Value = value / 60
				};

				monthStart = monthStart.AddMonths(-1);
				monthStartNo = Day(monthStart);
			}
		}

		public struct Period
		{
			public string Name;
			public int Value;
			public int Index;

			public override string ToString() => Value.ToString();
		}

		public static event Action Updated;

		static int TodayNumber => (int)LocalTime.Today.Subtract(BigBang).TotalDays;

		public static void RegisterWatcher()
		{
			Device.App.CameToForeground += () => IsForeground = true;
			Device.App.WentIntoBackground += () => IsForeground = false;
			Timer = new Timer(_ =>
			{
				if (Counts()) SecondsToday++;
			}, null, 0, period: 1000);

		}

		/// <summary>
		/// On a definition page 200 seconds without a touch still count; on any other page only 30
		/// do.
		/// </summary>
		static int MaxAcceptedLearningTimeWithoutTouch
			=> Nav.CurrentPage is UI.Pages.Definition ? 200 : 30;

		static bool Counts()
		{
			if (!Device.App.IsActive)
				return false;

			if (!IsForeground)
				return false;

			if (IdleUITasks.LatestTouch < LocalTime.UtcNow.AddSeconds(-MaxAcceptedLearningTimeWithoutTouch))
				return false;

			var page = Nav.CurrentPage;

			if (page is UI.Pages.Practice) return true;
			if (page is UI.Pages.Definition) return true;

			if (page is PopUp popup)
			{
				if (popup.GetView() is UI.Pages.ChallengeMePopup)
					return true;

				if (popup.GetView() is UI.Pages.PeekViewLearn)
					return true;
			}

			return false;
		}

		public static int SecondsToday
		{
			get
			{
				if (User.Current == null) return 0;
				// Reading inserts a zero entry for today if none exists.
				return User.Current.DailySeconds.GetOrAdd(TodayNumber, x => 0);
			}
			set
			{
				if (User.Current is null)
					return;

				// Set keeps the larger of the old and new values, so a write never lowers a day's
				// total.
				User.Current.DailySeconds.Set(TodayNumber, value);
				Updated?.Invoke();
			}
		}

		static int TargetPointsPerDay => (GoalSetting.Current.Time) * 60;

		/// <summary>
		/// Percent of the daily goal, whose Time is in minutes: 450 seconds against a 15-minute
		/// goal gives 100 * 450 / 900 = 50.
		/// </summary>
		public int ProgressToday => 100 * SecondsToday / TargetPointsPerDay;

		/// <summary>
		/// 95 seconds gives 1.583, rounded to 1.6.
		/// </summary>
		public float MinutesToday => (SecondsToday / 60f).Round(1);

		/// <summary>
		/// Drops entries without exactly one ':' and keys of 0 or below. Unparsable parts become 0,
		/// and duplicate day numbers collapse to one entry.
		/// </summary>
		static IEnumerable<KeyValuePair<int, int>> Extract(string points)
		{
			return (points.OrEmpty().Split('|').Trim())
				.Select(v => v.Split(':'))
				.Where(v => v.Length == 2)
				.Select(v => new KeyValuePair<int, int>(v[0].TryParseAs<int>() ?? 0, v[1].TryParseAs<int>() ?? 0))
				.Where(v => v.Key > 0)
				.Distinct(v => v.Key);
		}

		public DailyPoints(string points) : base(Extract(points)) { }

		/// <summary>
		/// Writes the same '|'-joined "day:seconds" pairs that Extract reads.
		/// </summary>
		public override string ToString() => this.Select(v => v.Key.ToString() + ":" + v.Value.ToString()).ToString("|");

		public int FirstDay() => Keys.MinOrDefault(x => x);

		public void Set(int day, int value)
		{
			this.AddOrUpdate(day, value, (key, old) => Math.Max(value, old));
		}

		public int SumInRange(int dayFrom, int dayTo)
		{
			return this.Where(p => p.Key >= dayFrom && p.Key < dayTo).Sum(v => v.Value);
		}
	}
}
