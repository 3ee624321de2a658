/*
 * Keeps a per-day tally of points, keyed by whole days since BigBang, and turns it into daily,
 * weekly and monthly chart rows. Extract and ToString convert the store to and from
 * "day:value|day:value" text. Today and Set write values that never go down, and Today's setter
 * raises Updated. The Report methods walk back from today, newest first, divide sums by 60 and
 * then reverse to oldest first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using static System.Math;
using static Olive.OliveExtensions;

namespace Domain
{
    public partial class DailyPoints : ConcurrentDictionary<int, int>
    {
        public DailyPoints(string points) : base(Extract(points)) { }
        public static readonly DateTime BigBang = new DateTime(2019, 1, 1);

        public event Action Updated;

        /// <summary>
        /// Pairs without exactly one colon are dropped, unparsable numbers become 0, keys of 0 or
        /// less are discarded, and only one entry per day survives.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, int>> Extract(string points)
            => points.OrEmpty().Split('|').Trim().Select(v => v.Split(':')).Where(v => v.Length == 2)
                     .Select(v => new KeyValuePair<int, int>(v[0].TryParseAs<int>().GetValueOrDefault(), v[1].TryParseAs<int>().GetValueOrDefault()))
                     .Where(v => v.Key > 0).Distinct(v => v.Key);

        public override string ToString() => this.Select(v => v.Key + ":" + v.Value).ToString("|");

        /// <summary>
        /// Returns 0 when empty, which the report floors below rely on.
        /// </summary>
        public int FirstDay() => this.Keys.MinOrDefault(x => x);

        /// <summary>
        /// Keeps the larger value, so a stored day never decreases: Set(5, 10) after 30 leaves 30.
        /// </summary>
        public void Set(int day, int value) => this.AddOrUpdate(day, value, (_, old) => Math.Max(value, old));

        // from is inclusive to is exclusive
        public int SumInRange(int dayFrom, int dayTo) => this.Where(p => p.Key >= dayFrom && p.Key < dayTo).Sum(v => v.Value);

        private static int DayNumber(DateTime day) => (int)day.Date.Subtract(BigBang).TotalDays;

        public string GetDayName(int dayNumber) => BigBang.AddDays(dayNumber).DayOfWeek.ToString().Substring(0, 3);

        /// <summary>
        /// Unlike DayNumber, keeps the time of day before truncating, so 2019-01-03 18:00 gives 2.
        /// </summary>
        public int Day(DateTime day) => (int)day.Subtract(BigBang).TotalDays;

        /// <summary>
        /// With Time 30 the target is 1800. ProgressToday then turns Today 900 into 50, and a Time
        /// of 0 throws DivideByZeroException.
        /// </summary>
        static int TargetPointsPerDay => (GoalSetting.Current.Time) * 60;

        public int ProgressToday => 100 * Today / TargetPointsPerDay;

        public int Today
        {
            // Reading inserts a 0 entry for today when none exists.
            get => GetOrAdd(DayNumber(DateTime.Today), _ => 0);

            set
            {
                Set(DayNumber(DateTime.Today), value);
                // Raised even when Set kept a larger existing value.
                Updated?.Invoke();
            }
        }

        public IEnumerable<Period> ReportWeekly()
        {
            var from = FirstDay();
            var weekStart = Day(DateTime.Today.GetBeginningOfWeek());
            var min = from.LimitMax(weekStart - 28) - 6;

            for (int row = 0; row < 4 && weekStart >= min; row++)
            {
                var value = SumInRange(weekStart, weekStart + 7);

                var weekDate = BigBang.AddDays(weekStart);

                // Days 1 to 7 give 1 and day 15 gives 3, so a week is labelled by the month its
                // first day falls in.
                var weekIndexInMonth = 1 + (int)Floor((weekDate.Day - 1) / new decimal(7));

                yield return new Period
                {
                    Index = row,
                    Title = weekIndexInMonth.ToOrdinal() + " week",
                    Subtitle = string.Format("{0:MMM}", weekDate),
                    Value = value / 60
                };

                weekStart -= 7;
            }
        }

        public IEnumerable<Period> ReportMonthly()
        {
            var monthStart = DateTime.Today.GetBeginningOfMonth();
            var startDay = Day(monthStart);
            var min = FirstDay().LimitMax(Day(monthStart.AddMonths(-4))) - 28;

            for (int row = 0; row < 4 && startDay >= min; row++)
            {
                var endDay = Day(monthStart.GetEndOfMonth());
                // The month's last day is inclusive, so one is added for SumInRange's exclusive
                // end.
                var value = SumInRange(startDay, endDay + 1);

                yield return new Period
                {
                    Index = row,
                    Title = string.Format("{0:MMM}", monthStart),
                    Subtitle = string.Format("{0:yyyy}", monthStart),
                    Value = value / 60
                };

                monthStart = monthStart.AddMonths(-1);
                startDay = Day(monthStart);
            }
        }

        public IEnumerable<Period> ReportDaily(int fromDaysAgo = 7)
        {
            var day = Day(DateTime.Today);
            var min = FirstDay().LimitMax(day - fromDaysAgo);

            // Row 0 is today and each further row goes one day back.
            for (int row = 0; row < fromDaysAgo && day >= min; row++)
            {
                yield return new Period
                {
                    Index = row,
                    Title = GetDayName(day),
                    Value = this.GetOrDefault(day) / 60
                };

                day--;
            }
        }

        public Period[] Report(DateRangeType type)
        {
            IEnumerable<Period> data;

            switch (type)
            {
                case DateRangeType.Daily: data = ReportDaily(); break;
                case DateRangeType.Weekly: data = ReportWeekly(); break;
                case DateRangeType.Monthly: data = ReportMonthly(); break;
                default: throw new NotImplementedException();
            }

            // Periods are structs, so the lambda changes its own copy and returns it; reindexing
            // makes the oldest row 0.
            return data.Reverse().Select((p, i) => { p.Index = i; return p; }).ToArray();
        }

        public int Last7DaysPeriod() => FromDaysPeriod(7);
        public int Last30DaysPeriod() => FromDaysPeriod(30);

        /// <summary>
        /// Each day is divided by 60 before summing, so days of 90 and 90 give 2, not 3.
        /// </summary>
        public int FromDaysPeriod(int fromDaysAgo) => ReportDaily(fromDaysAgo).OrEmpty().Sum(x => x.Value);
        /// <summary>
        /// Index 0 is today here because ReportDaily is not reversed.
        /// </summary>
        public int UntilYesterdayPeriod(int fromDaysAgo) => ReportDaily(fromDaysAgo).OrEmpty().Except(x => x.Index == 0).Sum(x => x.Value);

        public partial struct Period
        {
            public string Title;
            public string Subtitle;
            public int Value;
            public int Index;
            public override string ToString() => Value.ToString();
        }
    }
}
