// Stand-in for Olive's extension methods on sequences, lists and dictionaries (OliveExtensions).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Olive
{
    public static partial class OliveExtensions
    {
        static readonly Random Random = new();

        public static IEnumerable<T> OrEmpty<T>(this IEnumerable<T> items) => items ?? Enumerable.Empty<T>();

        public static T[] OrEmpty<T>(this T[] items) => items ?? Array.Empty<T>();

        public static bool None<T>(this IEnumerable<T> items) => items == null || !items.Any();

        public static bool None<T>(this IEnumerable<T> items, Func<T, bool> criteria) => items == null || !items.Any(criteria);

        public static bool NullOrEmpty<T>(this IEnumerable<T> items) => items.None();

        public static bool HasAny<T>(this IEnumerable<T> items) => items != null && items.Any();

        public static bool HasMany<T>(this IEnumerable<T> items) => items != null && items.Skip(1).Any();

        public static bool IsSingle<T>(this IEnumerable<T> items) => items != null && items.Any() && !items.Skip(1).Any();

        public static bool Lacks<T>(this IEnumerable<T> items, T item) => !items.OrEmpty().Contains(item);

        public static bool Lacks<T>(this IEnumerable<T> items, T? item) where T : struct => item is not T value || items.Lacks(value);

        public static bool LacksKey<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) => !dictionary.ContainsKey(key);

        public static bool ContainsAll<T>(this IEnumerable<T> items, IEnumerable<T> required) => required.OrEmpty().All(items.OrEmpty().Contains);

        public static bool ContainsAny<T>(this IEnumerable<T> items, params T[] candidates) => candidates.OrEmpty().Any(items.OrEmpty().Contains);

        public static bool ContainsAny<T>(this IEnumerable<T> items, IEnumerable<T> candidates) => candidates.OrEmpty().Any(items.OrEmpty().Contains);

        public static T FirstOrDefaultOfType<T>(this System.Collections.IEnumerable items) => items == null ? default : items.OfType<T>().FirstOrDefault();

        public static bool AnyOfType<T>(this System.Collections.IEnumerable items) => items != null && items.OfType<T>().Any();

        public static bool IsAnyOf<T>(this T value, params T[] options) => options.Contains(value);

        public static bool IsNoneOf<T>(this T value, params T[] options) => !options.Contains(value);

        public static int IndexOf<T>(this IEnumerable<T> items, T item)
        {
            var index = 0;
            foreach (var x in items.OrEmpty())
            {
                if (Equals(x, item)) return index;
                index++;
            }
            return -1;
        }

        /// <summary>The position of the first item that the criteria accepts (-1 where none does).</summary>
        public static int IndexOf<T>(this IEnumerable<T> items, Func<T, bool> criteria)
        {
            var index = 0;
            foreach (var x in items.OrEmpty())
            {
                if (criteria(x)) return index;
                index++;
            }
            return -1;
        }

        /// <summary>Puts the new item where the old one is.</summary>
        public static void Replace<T>(this IList<T> items, T oldItem, T newItem)
        {
            var index = items.IndexOf(oldItem);
            if (index >= 0) items[index] = newItem;
        }

        /// <summary>The items, with only the first of those that share a key.</summary>
        public static IEnumerable<T> Distinct<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key) => items.OrEmpty().DistinctBy(key);

        public static IEnumerable<T> ExceptNull<T>(this IEnumerable<T> items) => items.OrEmpty().Where(x => x != null);

        public static IEnumerable<T> ExceptFirst<T>(this IEnumerable<T> items, int count = 1) => items.OrEmpty().Skip(count);

        public static IEnumerable<T> ExceptLast<T>(this IEnumerable<T> items, int count = 1) => items.OrEmpty().SkipLast(count);

        public static IEnumerable<T> Except<T>(this IEnumerable<T> items, T item) => items.OrEmpty().Where(x => !Equals(x, item));

        public static IEnumerable<T> Except<T>(this IEnumerable<T> items, T first, T second, params T[] more)
        {
            var excluded = new[] { first, second }.Concat(more).ToArray();
            return items.OrEmpty().Where(x => !excluded.Contains(x));
        }

        /// <summary>The items that the criteria rejects.</summary>
        public static IEnumerable<T> Except<T>(this IEnumerable<T> items, Func<T, bool> criteria) => items.OrEmpty().Where(x => !criteria(x));

        public static IEnumerable<T> Concat<T>(this IEnumerable<T> items, T item) => items.OrEmpty().Concat(new[] { item });

        /// <summary>The items that the criteria accepts (a named Where, for method groups).</summary>
        public static IEnumerable<T> Including<T>(this IEnumerable<T> items, Func<T, bool> criteria) => items.OrEmpty().Where(criteria);

        /// <summary>Runs the action on each item.</summary>
        public static void Do<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items.OrEmpty().ToArray()) action(item);
        }

        /// <summary>Runs the action on each item, one after another.</summary>
        public static async Task DoAsync<T>(this IEnumerable<T> items, Func<T, Task> action)
        {
            foreach (var item in items.OrEmpty().ToArray()) await action(item);
        }

        public static T PickRandom<T>(this IEnumerable<T> items)
        {
            var list = items.OrEmpty().ToArray();
            return list.Length == 0 ? default : list[Random.Next(list.Length)];
        }

        public static IEnumerable<T> PickRandom<T>(this IEnumerable<T> items, int count) => items.Randomize().Take(count);

        public static IEnumerable<T> Randomize<T>(this IEnumerable<T> items)
        {
            var list = items.OrEmpty().ToArray();
            lock (Random) Random.Shuffle(list);
            return list;
        }

        public static bool NextBoolean(this Random random) => random.Next(2) == 1;

        /// <summary>The items in consecutive groups of the given size.</summary>
        public static IEnumerable<T[]> Chop<T>(this IEnumerable<T> items, int size) => items.OrEmpty().Chunk(Math.Max(1, size));

        public static T GetElementAfter<T>(this IEnumerable<T> items, T item) => items.OrEmpty().SkipWhile(x => !Equals(x, item)).Skip(1).FirstOrDefault();

        public static TResult MaxOrDefault<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector)
            => items.HasAny() ? items.Max(selector) : default;

        public static TResult MinOrDefault<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector)
            => items.HasAny() ? items.Min(selector) : default;

        public static TResult? MaxOrNull<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector) where TResult : struct
            => items.HasAny() ? items.Max(selector) : null;

        public static TResult? MaxOrNull<T, TResult>(this IEnumerable<T> items, Func<T, TResult?> selector) where TResult : struct
            => items.OrEmpty().Max(selector);

        /// <summary>The items, or the alternative where there are none.</summary>
        public static IEnumerable<T> Or<T>(this IEnumerable<T> items, IEnumerable<T> alternative) => items.HasAny() ? items : alternative;

        public static T[] Or<T>(this T[] items, T[] alternative) => items.HasAny() ? items : alternative;

        /// <summary>The item for which the selector gives the highest value (default where there is none).</summary>
        public static T WithMax<T, TKey>(this IEnumerable<T> items, Func<T, TKey> selector) => items.OrEmpty().MaxBy(selector);

        public static T WithMin<T, TKey>(this IEnumerable<T> items, Func<T, TKey> selector) => items.OrEmpty().MinBy(selector);

        public static string ToString<T>(this IEnumerable<T> items, string separator) => string.Join(separator, items.OrEmpty());

        public static string ToLinesString<T>(this IEnumerable<T> items) => items.ToString(Environment.NewLine);

        /// <summary>Each text trimmed, the empty ones left out.</summary>
        public static IEnumerable<string> Trim(this IEnumerable<string> texts) => texts.OrEmpty().Select(x => x?.Trim()).Where(x => x.HasValue());

        public static HashSet<T> AsHashSet<T>(this IEnumerable<T> items) => items as HashSet<T> ?? new HashSet<T>(items.OrEmpty());

        public static List<T> AsList<T>(this IEnumerable<T> items) => items as List<T> ?? items.OrEmpty().ToList();

        public static int RemoveWhere<T>(this ICollection<T> items, Func<T, bool> criteria)
        {
            var toRemove = items.Where(criteria).ToArray();
            foreach (var item in toRemove) items.Remove(item);
            return toRemove.Length;
        }

        public static void Remove<T>(this ICollection<T> items, IEnumerable<T> toRemove)
        {
            foreach (var item in toRemove.OrEmpty().ToArray()) items.Remove(item);
        }

        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
            => dictionary != null && key != null && dictionary.TryGetValue(key, out var value) ? value : default;

        public static TValue TryGet<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) => dictionary.GetOrDefault(key);

        /// <summary>The value of the key; where there is none, the one made by the factory, which is added first.</summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> valueFactory)
        {
            lock (dictionary)
            {
                if (dictionary.TryGetValue(key, out var existing)) return existing;
                return dictionary[key] = valueFactory();
            }
        }

        /// <summary>The values of the pairs (of a dictionary), as a snapshot.</summary>
        public static IEnumerable<TValue> GetAllValues<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> pairs)
            => pairs.OrEmpty().Select(x => x.Value).ToArray();

        public static WeakReference<T> GetWeakReference<T>(this T item) where T : class => new(item);

        /// <summary>The selector's result for the item (default where the item is null).</summary>
        public static TResult Get<T, TResult>(this T item, Func<T, TResult> selector) => item == null ? default : selector(item);
    }
}
