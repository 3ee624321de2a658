/*
 * A 12-hour time picker made of three scroll rotators laid out in a row: hour 1..12, minutes in
 * quarter hours, and AM/PM. Value holds a 24-hour TimeSpan, and zero means unset. On each show or
 * page revisit, LoadCurrentValue preselects the rotators from Value. ConfirmTime converts the
 * current selection back into Value. RemoveTime resets Value to zero, which the next
 * initialisation replaces with a default.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Olive.Entities;
using Olive.Entities.Data;
using SolveRio;

namespace Zebble
{
    class TimeRotator : Center
    {
        /// <summary>
        /// Rotator values for the two halves of the day, compared against the AmPm selection.
        /// </summary>
        const int AM = 1, PM = 2;
        public TimeSpan Value { get; set; }

        readonly FittedRow Rotators = new();
        readonly Rotator Hours = new();
        readonly Regular ClockSplitter = new Regular().Text(":").TextAlignment(Alignment.Center).Width(Length.AutoStrategy.Content).Height(Length.AutoStrategy.Container);
        readonly Rotator Minutes = new();
        readonly Rotator AmPm = new();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // An unset value defaults to now with minutes rounded up to 15, e.g. 14:07 becomes
            // 14:15; at :46 or later this gives 60 minutes, which rolls into the next hour.
            if (Value == 0.Hours())
            {
                var now = DateTime.Now;
                Value = now.Hour.Hours().Add(DateTime.Now.Minute.RoundUpToNearest(15).Minutes());
            }

            await Hours.SetSource(Enumerable.Range(1, 12).Select(hour => new Rotator.Item { Value = hour, Text = hour.ToString("00") }));
            // Only 0, 15, 30 and 45 are offered, matching the minutes of the default above.
            await Minutes.SetSource(Enumerable.Range(0, 60).Where(minute => minute % 15 == 0).Select(minute => new Rotator.Item { Value = minute, Text = minute.ToString("00") }));
            await AmPm.SetSource(new[] { new Rotator.Item { Value = AM, Text = "AM" }, new Rotator.Item { Value = PM, Text = "PM" } });

            await Add(Rotators);
            await Rotators.Add(Hours);
            await Rotators.Add(new HGap().Xs());
            await Rotators.Add(ClockSplitter);
            await Rotators.Add(new HGap().Xs());
            await Rotators.Add(Minutes);
            await Rotators.Add(new HGap().Xs());
            await Rotators.Add(AmPm);

            await WhenShownOrPageRevisited(async () =>
            {
                LoadCurrentValue();
                if (Value.Minutes == 0) await Minutes.Scroller.ScrollTo(0);
            });
        }

        private void LoadCurrentValue()
        {
            // Example: 14:15 gives hour 2, minute 15 and PM, since a TotalHours of 14.25 is at
            // least 12.
            var time = Value;
            var hour = time.Hours;
            // Midnight's hour 0 shows as 12 (AM), as 1..12 are the hours listed.
            if (hour > 12) hour -= 12;
            if (hour == 0) hour = 12;
            Hours.PreSelect(x => x.Value == hour);
            // A minute that is not a multiple of 15 matches no item here.
            Minutes.PreSelect(x => x.Value == time.Minutes);
            AmPm.PreSelect(x => x.Value == (time.TotalHours >= 12 ? PM : AM));
        }

        public void ConfirmTime()
        {
            // Without both an hour and a minute selected, Value is left unchanged.
            var hour = Hours.SelectedItem?.Value;
            if (hour == null) return;
            var minute = Minutes.SelectedItem?.Value;
            if (minute == null) return;

            // Under PM, 1..11 become 13..23 and 12 stays 12; under AM, 12 becomes 0, i.e. midnight.
            if (AmPm.SelectedItem?.Value == PM && hour < 12)
                hour += 12;
            else if (AmPm.SelectedItem?.Value != PM && hour == 12)
                hour = 0;

            // Example: hour 7, minute 30 and PM give 19:30:00.
            Value = new TimeSpan(hour.Value, minute.Value, 0);
        }

        public Task RemoveTime()
        {
            Value = 0.Hours();
            return Task.CompletedTask;
        }

        /// <summary>
        /// A 40-wide rotator whose cells show each item's Text centred, while Value carries the
        /// number used for matching and conversion.
        /// </summary>
        class Rotator : Zebble.Rotator<Rotator.Item, Rotator.Cell>
        {
            public Rotator() => this.Width(40);

            public class Item
            {
                public int Value { get; set; }
                public string Text { get; set; }
            }

            public class Cell : Regular, IListViewItem<Item>
            {
                private Item item;

                public Item Item
                {
                    get => item;
                    set { item = value; Text = value.Text; }
                }

                public Cell()
                {
                    TextAlignment = Alignment.Center;
                }
            }
        }
    }
}
