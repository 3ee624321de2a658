// Stand-in for more of Olive's extension methods on collections and times, as the domain calls them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Olive
{
    partial class OliveExtensions
    {
        /// <summary>True when the value is not null.</summary>
        public static bool NotNull(this object value) => value != null;

        /// <summary>Runs the asynchronous action on each item, one after another.</summary>
        public static async Task Do<T>(this IEnumerable<T> items, Func<T, Task> action)
        {
            foreach (var item in items.OrEmpty().ToArray()) await action(item);
        }

        /// <summary>Runs the action on each item with its index.</summary>
        public static void Do<T>(this IEnumerable<T> items, Action<T, int> action)
        {
            var index = 0;
            foreach (var item in items.OrEmpty().ToArray()) action(item, index++);
        }

        /// <summary>Runs the asynchronous action on each item with its index, one after another.</summary>
        public static async Task DoAsync<T>(this IEnumerable<T> items, Func<T, int, Task> action)
        {
            var index = 0;
            foreach (var item in items.OrEmpty().ToArray()) await action(item, index++);
        }

        public static double AverageOrDefault<T>(this IEnumerable<T> items, Func<T, double> selector)
            => items.HasAny() ? items.Average(selector) : default;

        public static double AverageOrDefault<T>(this IEnumerable<T> items, Func<T, int> selector)
            => items.HasAny() ? items.Average(selector) : default;

        public static bool TryRemove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> items, TKey key)
            => items.TryRemove(key, out _);

        /// <summary>The items, or the single alternative where there are none.</summary>
        public static IEnumerable<T> Or<T>(this IEnumerable<T> items, T alternative)
            => items.HasAny() ? items : new[] { alternative };

        public static void AddRange<T>(this HashSet<T> items, IEnumerable<T> toAdd) => items.UnionWith(toAdd.OrEmpty());

        /// <summary>A short hash of the text: the first 10 hexadecimal digits of its SHA-1.</summary>
        public static string ToSimplifiedSHA1Hash(this string text)
            => Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(text ?? ""))).Substring(0, 10).ToLowerInvariant();

        public static float Abs(this float value) => Math.Abs(value);

        public static bool IsFalse(this bool value) => !value;

        public static int DaysInMonth(this DateTime date) => DateTime.DaysInMonth(date.Year, date.Month);

        /// <summary>Whether the two numbers differ by no more than the tolerance.</summary>
        public static bool AlmostEquals(this float value, float other, float tolerance) => Math.Abs(value - other) <= tolerance;

        /// <summary>The later of the two times.</summary>
        public static DateTime Max(this DateTime time, DateTime other) => time > other ? time : other;

        public static DateTime Min(this DateTime time, DateTime other) => time < other ? time : other;

        /// <summary>Sets the value of the property or field on the object.</summary>
        public static void SetValue(this System.Reflection.MemberInfo member, object target, object value)
        {
            if (member is System.Reflection.PropertyInfo property) property.SetValue(target, value);
            else if (member is System.Reflection.FieldInfo field) field.SetValue(target, value);
            else throw new ArgumentException($"{member?.Name} is neither a property nor a field.");
        }
    }
}
