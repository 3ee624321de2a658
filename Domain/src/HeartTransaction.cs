/*
 * Keeps a user's heart balance in the session as records joined by '|', each holding method, earn
 * time, total, used count and key. Every read goes through ParseAll, which may add today's free
 * record and renew or burn expired or oversized records, saving as it goes, so even a balance
 * query can write back and raise events. Earn adds a record unless one with the same formatted key
 * already exists, and Lose spends one heart from the first record that has any left. Save writes
 * the string and raises HeartsChanged, plus RanOutOfHearts when no hearts remain.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Domain;

public class HeartTransaction
{
    /// <summary>
    /// One way of earning hearts: Key is a format pattern whose {0} Earn fills from its params, and
    /// Amount is the heart count a new record starts with.
    /// </summary>
    public struct Type
    {
        public string Method { get; set; }
        public string Key { get; set; }
        public int Amount { get; set; }
        /// <summary>
        /// Earn throws for reserved types, so DailyFree records are only ever created inside
        /// ParseAll.
        /// </summary>
        public bool IsReserved { get; set; }
        public Func<int, int, string> DescriptionFormatter { get; set; }
        public TimeSpan Duration { get; set; }
    }

    public static readonly Type DailyFree = new Type
    {
        Method = nameof(DailyFree),
        Key = nameof(DailyFree),
        Amount = 3,
        IsReserved = true,
        DescriptionFormatter = (_, total) => $"You get {"free heart".ToCountString(total)} everyday.\nKeep learning!",
    };

    public static readonly Type Friend = new Type
    {
        Method = nameof(Friend),
        Key = nameof(Friend) + "_{0}",
        Amount = 10,
        DescriptionFormatter = (count, total) => $"You have {"new friend".ToCountString(count)} connected, {"heart".ToCountString(total)} rewarded for it."
    };

    public static readonly Type Ad = new Type
    {
        Method = nameof(Ad),
        Key = nameof(Ad) + "_{0}",
        Amount = 1,
        DescriptionFormatter = (_, _) => $"You have watched an Ad, a heart rewarded for it."
    };

    public static readonly Type Discover = new Type
    {
        Method = nameof(Discover),
        Key = nameof(Discover) + "_{0}",
        Amount = 5,
        DescriptionFormatter = (_, total) => $"You have discovered 100 words, {"heart".ToCountString(total)} rewarded for it."
    };

    public static readonly Type Milestone = new Type
    {
        Method = nameof(Milestone),
        Key = nameof(Milestone) + "_{0}",
        Amount = 0,
        DescriptionFormatter = (_, total) => $"You have met a milestone, {"heart".ToCountString(total)} rewarded for it."
    };

    public static readonly Type Share = new Type
    {
        Method = nameof(Share),
        Key = nameof(Share) + "_{0}",
        Amount = 1,
        DescriptionFormatter = (_, _) => $"You have shared a story on Instagram, a heart rewarded for it."
    };

    /// <summary>
    /// Looks types up by Method, which Item.Parse recovers from a stored record's first field.
    /// </summary>
    static readonly Dictionary<string, Type> Types = new[] { DailyFree, Friend, Ad, Discover, Milestone, Share }.ToDictionary(x => x.Method, x => x);

    public static event Action HeartsChanged;
    /// <summary>
    /// Raised with the available total and a message from the type's formatter, once for each
    /// method group that still holds hearts.
    /// </summary>
    public static event Action<(int totalAvailable, string reason)> HeartsRefilled;
    public static event Action RanOutOfHearts;


    static HeartTransaction.Item CreateFrom(Type item)
        => CreateWithKey(item, item.Key);

    /// <summary>
    /// New records are stamped with the start of today, not the current time, so expiry compares
    /// whole days.
    /// </summary>
    static HeartTransaction.Item CreateWithKey(Type item, string key)
    {
        return new Item
        {
            Method = item.Method,
            TimeEarnedEpoch = (int)DateTime.Today.ToUnixTime(),
            Total = item.Amount,
            Used = 0,
            Key = key
        };
    }

    public static int GetTotalAvailable() => GetTotalAvailable(ParseAll(UserSession.Current.HeartsString));

    public static int GetTotalAvailable(HeartTransaction.Type type)
        => GetTotalAvailable(ParseAll(UserSession.Current.HeartsString).Where(x => x.Method == type.Method && x.CanBeUsed && !x.IsExpired()));

    /// <summary>
    /// Expired records are skipped, and the sum is clamped so it never goes below zero.
    /// </summary>
    static int GetTotalAvailable(IEnumerable<Item> items) => items.Except(x => x.IsExpired()).Sum(x => x.Available).LimitMin(0);

    public static bool IsOutOfHearts() => GetTotalAvailable() == 0;

    /// <summary>
    /// A fresh ShortGuid fills the key pattern, so the duplicate-key check in Earn never blocks
    /// these and each ad watch gets its own record.
    /// </summary>
    public static HeartTransaction.Item EarnRepetitive(Type type, bool notify = true) => Earn(type, notify, $"{ShortGuid.NewGuid()}");

    public static HeartTransaction.Item Earn(Type type, bool notify = true, params object[] @params)
    {
        // Pro users earn nothing and get null back, the same result as a duplicate key.
        if (UserSession.HasPro()) return null;

        if (type.IsReserved)
            throw new ArgumentException($"{type.Method} is a reserved method.", nameof(type));

        // Previous transactions
        var key = string.Format(CultureInfo.InvariantCulture, type.Key, @params);
        var all = ParseAll(UserSession.Current.HeartsString);
        // For example, Friend with the param "42" gives the key Friend_42, so a second Earn for
        // that friend finds it and returns null.
        if (all.Any(x => x.Key == key)) return null;

        var result = CreateWithKey(type, key);
        all = all.Concat(result).ToArray();

        Save(all);

        // The refill handlers run before Earn returns, because OnHeartsRefilled contains no await.
        if (notify)
            OnHeartsRefilled(result).GetAwaiter();

        return result;
    }

    public static void Lose()
    {
        var all = ParseAll(UserSession.Current.HeartsString);
        // Spends from the first record in stored order that still has hearts; if none does, Lose
        // saves nothing.
        var items = all.FirstOrDefault(x => x.CanBeUsed);

        if (items == null) return;

        items.Use();

        Save(all);
    }

    static void Save(IEnumerable<Item> result)
    {
        // Each record's ToString is joined with '|', the same separator ParseAll splits on.
        UserSession.Current.HeartsString = result.ToString("|");

        OnHeartsChanged(result);
    }

    static Item[] ParseAll(string hearts)
    {
        // Identical record strings are collapsed before parsing.
        var all = hearts.OrEmpty().Split('|').Trim().Distinct().Select(Item.Parse).ToList();

        // With no daily free record at all, one with three hearts is created and saved at once, so
        // a new user's first read writes to the session and raises both events.
        if (all.None(x => x.IsDailyFree))
        {
            var todayFree = CreateFrom(DailyFree);
            all.Add(todayFree);
            Save(all);
            OnHeartsRefilled(todayFree).GetAwaiter();
        }

        // Only daily free and ad records earned before today count as expired.
        var result = all.Where(x => x.IsExpired()).ToArray();
        if (result.Any())
        {
            // Renew resets a daily free record to today with DailyFree.Amount and nothing used,
            // and burns an expired ad record to zero available.
            result.Do(x => x.Renew());

            // Fully used records from before today are dropped so the stored string does not keep
            // growing; friend records stay, as their key is what stops a second reward for a friend.
            all.RemoveAll(q => q.Method != Friend.Method && q.GetEarnDate().IsBefore(DateTime.Today) && q.Total == q.Used);

            Save(all);
            OnHeartsRefilled(result).GetAwaiter();
        }

        // A record with more hearts available than its type's Amount is burned; for example, a
        // Friend record with Total 15 and Used 2 has 13 available, over 10.
        var outdated = all.Where(x => x.Available > x.GetMethodType().Amount).ToArray();
        if (outdated.Any())
        {
            outdated.Do(x => x.Burn());
            all.RemoveAll(q => q.Method != Friend.Method && q.GetEarnDate().IsBefore(DateTime.Today) && q.Total == q.Used);
            Save(all);
        }

        return all.ToArray();
    }

    static void OnHeartsChanged(IEnumerable<Item> result)
    {
        HeartsChanged?.Invoke();

        // The total comes from the records just saved, not from a fresh read of the session.
        if (GetTotalAvailable(result) == 0)
            RanOutOfHearts?.Invoke();
    }

    static async Task OnHeartsRefilled(params Item[] items)
    {
        if (UserSession.HasPro()) return;

        // The formatter gets the group's record count and its available total, so two Friend
        // records of 10 each give (2, 20); groups with nothing left are skipped.
        foreach (var item in items.GroupBy(x => x.Method))
        {
            var count = item.Count();
            var total = GetTotalAvailable(item);
            if (total == 0) continue;

            HeartsRefilled?.Invoke((total, item.First().DescriptionFormatter(count, total)));
        }
    }

    /// <summary>
    /// One stored record, written as Method,TimeEarnedEpoch,Total,Used,Key.
    /// </summary>
    public class Item
    {
        public string Method;
        public string Key;
        public long TimeEarnedEpoch;
        public int Total;
        public int Used;

        public bool IsDailyFree => Method.Equals(DailyFree.Method, false);
        public bool IsAds => Method.Equals(Ad.Method, false);

        public Type GetMethodType() => Types.TryGet(Method);

        /// <summary>
        /// Only daily free and ad records expire, and only once their earn day is before today.
        /// </summary>
        public bool IsExpired() => (IsDailyFree || IsAds) && GetEarnDate() < DateTime.Today;

        bool IsDurable => ItemType.Duration > TimeSpan.Zero;

        /// <summary>
        /// A type with no Duration can always be earned again; otherwise only after the earn date
        /// plus Duration has passed.
        /// </summary>
        public bool CanBeEarned() => !IsDurable || GetNextEarnDate().IsInThePast();

        public DateTime GetEarnDate() => TimeEarnedEpoch.FromUnixTime();

        public DateTime GetNextEarnDate()
        {
            var result = GetEarnDate();
            return result.Add(ItemType.Duration);
        }

        public int Available => Total - Used;
        public bool CanBeUsed => Available > 0;

        /// <summary>
        /// Throws when no heart is left, so callers check CanBeUsed first, as Lose does.
        /// </summary>
        public void Use()
        {
            if (CanBeUsed) Used++;
            else throw new InvalidOperationException("This transaction has no free heart to be used.");
        }

        public void Renew()
        {
            if (IsDailyFree)
            {
                TimeEarnedEpoch = (int)(DateTime.Today.ToUnixTime());
                Used = 0;
                Total = DailyFree.Amount;
            }
            else Burn();
        }

        /// <summary>
        /// Sets Used equal to Total, leaving zero available while keeping the record and its key.
        /// </summary>
        public void Burn()
        {
            Used = Ad.Amount;
            Total = Ad.Amount;
        }

        /// <summary>
        /// Uses the dictionary indexer, so an unknown method throws KeyNotFoundException.
        /// </summary>
        Type ItemType => Types[Method];

        public Func<int, int, string> DescriptionFormatter => ItemType.DescriptionFormatter;

        public override string ToString() => $"{Method},{TimeEarnedEpoch},{Total},{Used},{Key}";

        /// <summary>
        /// A four-field record falls back to its first field as Key, and Method is the part before
        /// the first underscore; a first field of Friend_42 gives Method Friend and Key Friend_42.
        /// </summary>
        public static Item Parse(string text)
        {
            var pieces = text.Split(',');

            return new Item
            {
                Method = pieces[0].Split('_').First(),
                TimeEarnedEpoch = pieces[1].FastToInt(),
                Total = pieces[2].FastToInt(),
                Used = pieces[3].FastToInt(),
                Key = pieces.ElementAtOrDefault(4).Or(pieces[0])
            };
        }
    }
}
