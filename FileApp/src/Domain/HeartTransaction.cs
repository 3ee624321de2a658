/*
 * Keeps the user's hearts as '|'-separated items in the session's HeartsString, each written as
 * method, earn time, total, used and key. Every read goes through ParseAll, which adds a daily
 * free item when none exists and renews daily free items from before today, saving and announcing
 * either change. Earn appends a keyed item unless that key already exists, and Lose spends one
 * heart. Save writes the whole text back and raises HeartsChanged, plus RanOutOfHearts at zero.
 * Refills raise HeartsRefilled and record analytics per method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Billing;

namespace Domain
{
    class HeartTransaction
    {
        static readonly AnalyticsScope HeartConceptScope = new();

        /// <summary>
        /// Assigned inside the Types initializer below, which also keys each type by its Method.
        /// </summary>
        public static readonly Type DailyFree, Friend, Ad, Discover, Share;

        /// <summary>
        /// Item.ItemType looks types up here by Method, so a stored item with any other method
        /// makes that lookup throw. Friend and Discover carry a Duration, which makes their items
        /// durable for CanBeEarned.
        /// </summary>
        static readonly Dictionary<string, Type> Types = new()
        {
            { (DailyFree = new()
              {
                  Method = nameof(DailyFree),
                  Amount = 2,
                  DescriptionFormatter = (a, total) => $"You get {"free heart".ToCountString(total)} everyday. Keep learning!"
              }
              ).Method, DailyFree },
            { (Friend = new()
              {
                  Method = nameof(Friend),
                  Amount = 1,
                  DescriptionFormatter = (count, total) =>
                      $"You have {"new friend".ToCountString(count)} connected, {"heart".ToCountString(total)} rewarded for it.",
                  Duration = 10.Now()
              }
              ).Method, Friend },
            { (Ad = new()
              {
                  Method = nameof(Ad),
                  Amount = 1,
                  DescriptionFormatter = (a, b) => $"You have watched an Ad, a heart rewarded for it."
              }
              ).Method, Ad },
            { (Discover = new()
              {
                  Method = nameof(Discover),
                  Amount = 1,
                  DescriptionFormatter = (a, total) => $"You have discovered 100 words, {"heart".ToCountString(total)} rewarded for it." ,
                  Duration = 7.Now()
              }
              ).Method, Discover },
            { (Share = new()
              {
                  Method = nameof(Share),
                  Amount = 1,
                  DescriptionFormatter = (a, b) =>$"You have shared a story on Instagram, a heart rewarded for it."
              }
              ).Method, Share },
        };

        static Item CreateFrom(Type item) => CreateWithKey(item, item.Key);

        /// <summary>
        /// Stamps the item with the start of today in Unix seconds, sets Total from the type's
        /// Amount and marks nothing used.
        /// </summary>
        static Item CreateWithKey(Type item, string key)
            => new Item
            {
                Method = item.Method,
                TimeEarnedEpoch = (int)LocalTime.Today.ToUnixTime(),
                Total = item.Amount,
                Used = 0,
                Key = key
            };

        /// <summary>
        /// Writes every item, not only changed ones, because the whole text is replaced.
        /// </summary>
        static void Save(IEnumerable<Item> result)
        {
            UserSession.Current.HeartsString = result.ToString("|");
            OnHeartsChanged(result);
        }

        /// <summary>
        /// Reading can write: a missing daily free item or a renewal is saved and announced before
        /// the items are returned, so even GetTotalAvailable may raise HeartsChanged and
        /// HeartsRefilled.
        /// </summary>
        static Item[] ParseAll(string hearts)
        {
            var result = hearts.OrEmpty().Split('|').Trim().Select(Item.Parse).ToList();

            if (result.None(x => x.IsDailyFree))
            {
                var newHeart = CreateFrom(DailyFree);
                result.Add(newHeart);
                Save(result);
                // The refill task is started but not awaited.
                OnHeartsRefilled(newHeart).GetAwaiter();
            }

            // Only daily free items earned before today count as expired; renewing them in place
            // keeps their key and position.
            var renewed = result.Where(x => x.IsExpired()).ToArray();
            if (renewed.Any())
            {
                renewed.Do(x => x.Renew());
                Save(result);
                OnHeartsRefilled(renewed).GetAwaiter();
            }

            return result.ToArray();
        }

        public static AsyncEvent<int> HeartsChanged = new();

        public static AsyncEvent<(int Amount, string Description)> HeartsRefilled = new();

        public static AsyncEvent RanOutOfHearts = new();

        static void OnHeartsChanged(IEnumerable<Item> result)
        {
            var total = GetTotalAvailable(result);

            HeartsChanged.Raise(total);

            if (total == 0)
                RanOutOfHearts.Raise();
        }

        /// <summary>
        /// Announces one message per method. The count is the number of items and the total is
        /// their available hearts, so three new Friend items of one heart each pass (3, 3) to the
        /// formatter. Daily free refills stay silent for Pro subscribers, and a group with nothing
        /// available is skipped.
        /// </summary>
        static async Task OnHeartsRefilled(params Item[] items)
        {
            var isSubscribed = BillingContext.Current.HasPro();

            foreach (var group in items.GroupBy(x => x.Method))
            {
                if (!(group.First().IsDailyFree & isSubscribed))
                {
                    var count = group.Count();
                    var total = GetTotalAvailable(group);

                    if (total != 0)
                    {
                        await HeartsRefilled.Raise((total, group.First().DescriptionFormatter(count, total)));
                        // Records the earning twice: once as a plain "Earned:" event with
                        // count>total, and once under the heart scope as a conversion.
                        Analytics.Record("Earned:" + group.First().Method, $"{count}>{total}");
                        Analytics.Record(HeartConceptScope, group.First().Method, new { count, total }, @event: true, conversion: true);
                    }
                }
            }
        }

        public static int GetTotalAvailable() => GetTotalAvailable(ParseAll(UserSession.Current.HeartsString));

        /// <summary>
        /// Expired items count for nothing, and the sum is clamped at zero.
        /// </summary>
        static int GetTotalAvailable(IEnumerable<Item> items)
            => items.Except(x => x.IsExpired()).Sum(x => x.Available).LimitMin(0);

        public static bool IsOutOfHearts() => GetTotalAvailable() == 0;

        /// <summary>
        /// A fresh short GUID makes each key new, so repetitive earnings are not blocked by the
        /// duplicate check.
        /// </summary>
        public static Item EarnRepetitive(Type type, bool notify = true)
            => Earn(type, notify, $"{Olive.ShortGuid.NewGuid()}");

        /// <summary>
        /// The params are formatted into type.Key with invariant culture to build the item key (or
        /// joined after the method with '_' when the type has no Key); an existing item with that
        /// key makes this return null and change nothing.
        /// </summary>
        public static Item Earn(Type type, bool notify = true, params object[] @params)
        {
            // None of the types declared above sets IsReserved.
            if (type.IsReserved) throw new ArgumentException(type.Method + " is a reserved method.", nameof(type));

            var key = type.Key == null
                ? string.Join("_", new[] { type.Method }.Concat(@params.Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", p))))
                : string.Format(System.Globalization.CultureInfo.InvariantCulture, type.Key, @params);
            // Parsing first saves any pending daily refill, so the new item is appended to current
            // data.
            var items = ParseAll(UserSession.Current.HeartsString);
            if (items.Any(x => x.Key == key)) return null;

            var newHeart = CreateWithKey(type, key);
            items = items.Concat(newHeart).ToArray();
            Save(items);
            // Callers that batch, such as SyncAll, pass false and announce all the items at once.
            if (notify) OnHeartsRefilled(newHeart).GetAwaiter();

            return newHeart;
        }

        /// <summary>
        /// Spends one heart from the first item, in stored order, that has any left, and does
        /// nothing when none has. Saving raises RanOutOfHearts when that was the last heart.
        /// </summary>
        public static void Lose()
        {
            var items = ParseAll(UserSession.Current.HeartsString);
            var heart = items.FirstOrDefault(x => x.CanBeUsed);
            if (heart == null) return;
            heart.Use();
            Save(items);
        }

        /// <summary>
        /// Earns one Friend item per handle without notifying; handles already rewarded give null
        /// and are dropped, and the rest are announced as one group.
        /// </summary>
        public static async Task SyncAll(string[] handles)
        {
            await OnHeartsRefilled(handles.Select(handle => Earn(Friend, false, handle)).ExceptNull().ToArray());
        }

        /// <summary>
        /// The latest item of the type by earn time, or null when that type was never earned.
        /// </summary>
        public static Item Of(Type type) => ParseAll(UserSession.Current.HeartsString)
            .Where(x => x.Method == type.Method).OrderBy(x => x.TimeEarnedEpoch).LastOrDefault();

        /// <summary>
        /// A kind of heart reward; Key, when set, is a format string that Earn fills with its
        /// params.
        /// </summary>
        public struct Type
        {
            public string Method { get; set; }
            public string Key { get; set; }
            public int Amount { get; set; }
            public bool IsReserved { get; set; }
            public Func<int, int, string> DescriptionFormatter { get; set; }
            public TimeSpan Duration { get; set; }
        }

        /// <summary>
        /// One earned grant of Total hearts, of which Used are already spent.
        /// </summary>
        public class Item
        {
            public string Method, Key;
            public long TimeEarnedEpoch;
            public int Total, Used;

            public bool IsDailyFree => Method.Equals(DailyFree.Method, false);

            /// <summary>
            /// Only daily free items expire, and only once the day they were earned has passed.
            /// </summary>
            public bool IsExpired() => IsDailyFree && GetEarnDate() < LocalTime.Today;

            bool IsDurable => ItemType.Duration > TimeSpan.Zero;

            /// <summary>
            /// Items whose type has no Duration can be earned again at once; durable ones only
            /// after Duration has passed since earning.
            /// </summary>
            public bool CanBeEarned() => !IsDurable || GetNextEarnDate().IsInThePast();

            DateTime GetEarnDate() => TimeEarnedEpoch.FromUnixTime();
            public DateTime GetNextEarnDate() => GetEarnDate().Add(ItemType.Duration);
            public int Available => Total - Used;
            public bool CanBeUsed => Available > 0;

            public void Use()
            {
                if (CanBeUsed) Used += 1;
                else throw new InvalidOperationException("This transaction has no free heart to be used.");
            }

            /// <summary>
            /// Resets a daily free item to today with the full daily amount and nothing used; any
            /// other method throws.
            /// </summary>
            public void Renew()
            {
                if (IsDailyFree)
                {
                    TimeEarnedEpoch = (int)LocalTime.Today.ToUnixTime();
                    Used = 0;
                    Total = DailyFree.Amount;
                }
                else throw new InvalidOperationException("This transaction can't be renewed.");
            }

            Type ItemType => Types[Method];

            public Func<int, int, string> DescriptionFormatter => ItemType.DescriptionFormatter;

            /// <summary>
            /// Field order must match the positions Parse reads.
            /// </summary>
            public override string ToString()
            {
                return $"{Method},{TimeEarnedEpoch},{Total},{Used},{Key}";
            }

            /// <summary>
            /// Reads fields by position. The method is the text before the first '_', and the key
            /// defaults to the whole first field, so "Friend_abc,0,1,0" gives method Friend, key
            /// Friend_abc and one unused heart.
            /// </summary>
            public static Item Parse(string text)
            {
                var parts = text.Split(',');
                return new Item
                {
                    Method = parts[0].Split('_').First(),
                    TimeEarnedEpoch = parts[1].FastToInt(),
                    Total = parts[2].FastToInt(),
                    Used = parts[3].FastToInt(),
                    Key = parts.ElementAtOrDefault(4).Or(parts[0])
                };
            }
        }
    }
}
