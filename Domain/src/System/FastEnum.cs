/*
 * Caches the value array of an enum type and offers name-based lookups and Description attribute
 * text over it.
 */
using Olive;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;

namespace System
{
    public static class FastEnum<T>
    {
        static readonly ConcurrentDictionary<Type, T[]> Cache = new ConcurrentDictionary<Type, T[]>();

        /// <summary>
        /// The same cached array is returned on every call, so all callers share it.
        /// </summary>
        public static T[] All => Cache.GetOrAdd(typeof(T), t => (T[])Enum.GetValues(t));

        public static string AsString() => All.Select(x => x.ToString()).ToString(",");

        /// <summary>
        /// Names must match exactly, with no trimming: "A,B" finds both values, but "A, B" finds
        /// only A. Results follow declaration order, not input order.
        /// </summary>
        public static T[] Of(string str) => Of(str.Split(','));

        public static T[] Of(string[] values) => All.Where(x => values.Contains(x.ToString())).ToArray();

        public static string Description(object value) => Description((T)value);

        /// <summary>
        /// Falls back to the value's name when its field has no Description attribute.
        /// </summary>
        public static string Description(T value)
        {
            var attributes = value.GetType().GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            if (attributes.HasAny()) return attributes.First().Description;

            return value.ToString();
        }
    }
}
