/*
 * Gathers extension helpers used across the domain: number and string parsing, text formatting,
 * embedded resource loading, collection chunking and sampling, JSON reading, and age checks on
 * users. The methods are mostly independent, but a few build on each other: FormatAsParagraph
 * calls CapitaliseFirstLetter, and ReadEmbeddedFile goes through LoadFile.
 */
using Domain;
using Newtonsoft.Json;
using Olive;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace System
{
    public static partial class GeneralExtensions
    {
        /// <summary>
        /// A super fast double converter. Use only for plain double to string conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double FastToDouble(this string number)
        {
            double n = 0;
            bool isNeg = false;
            bool isFrac = false;
            var div = 0.1;

            // Example: in "-12.5", '-' sets isNeg, 1 and 2 build 12, '.' switches to fractions and
            // 5 adds 0.5, giving -12.5. Any other character, such as 'e' or ',', hands the whole
            // string to number.To<double>(). An empty string gives 0.
            for (int i = 0; i < number.Length; i++)
            {
                var c = number[i];

                if (c == '-') isNeg = true;

                else if (c == '.') isFrac = true;

                else if (c >= '0' && c <= '9')
                    if (isFrac)
                    {
                        n += ((double)(c - '0')) * div;
                        div *= 0.1;
                    }
                    else n = (n * 10) + (c - '0');

                else return number.To<double>();
            }

            return isNeg ? -n : n;
        }

        /// <summary>
        /// Turns the first letter into a Capital letter
        /// </summary>
        public static string CapitaliseFirstLetter(this string text)
        {
            // Null becomes an empty string, and surrounding spaces are trimmed before the first
            // letter is checked.
            text = text.OrEmpty().Trim();
            return (text.Length > 0 && text[0].IsLower()) ? (text[0].ToUpper() + text.Substring(1)) : text;
        }

        /// <summary>
        /// Abcde -> Abcde, abCd -> ab Cd, AbccDe->Abcc De, ABCDef->ABC Def, ABCDEF->ABCDEF
        /// </summary>
        public static string SplitCamelCase(this string str) => Regex.Replace(Regex.Replace(str, @"(\P{Ll})(\P{Ll}\p{Ll})", "$1 $2"), @"(\p{Ll})(\P{Ll})", "$1 $2");

        /// <summary>
        /// This method picks a specific number of items randomly up to the limit number specified.
        /// </summary>
        public static IEnumerable<T> PickRandomUpTo<T>(this IEnumerable<T> list, int number)
        {
            // Caps the count at the list's size: with 3 items and 5 requested, 3 are picked. Zero
            // or a negative number gives an empty result. The sequence is enumerated once to count
            // it and again to pick from it.
            number = list.Count().LimitMax(number);

            if (number <= 0) return Array.Empty<T>();

            return list.PickRandom(number);
        }

        public static string LoadFile(this Assembly ass, string file)
        {
            // Exactly one resource name must end with the given file name; none or several makes
            // Single throw.
            var resourceString = ass.GetManifestResourceNames().Single(x => x.EndsWith(file));

            return ass.ReadEmbeddedTextFile(resourceString, Encoding.UTF8).Trim();
        }

        public static string ToTimesString(this byte number) => ToTimesString((int)number);

        /// <summary>
        /// 0 gives null, 1 gives "once", 2 gives "twice" and 5 gives "5 times".
        /// </summary>
        public static string ToTimesString(this int number)
        {
            return number switch
            {
                0 => null,
                1 => "once",
                2 => "twice",
                _ => number.ToString() + " times"
            };
        }

        public static string FormatAsParagraph(this string @this)
        {
            if (@this.IsEmpty()) return string.Empty;

            var result = @this.CapitaliseFirstLetter();

            // The check is on the untrimmed input's last character: "hello world" gives "Hello
            // world.", "done!" gives "Done!", and "hi " gives "Hi".
            if (@this[@this.Length - 1].IsLetterOrDigit()) result += ".";

            return result;
        }

        public static string Title(this CardBackgroundOption mode) => mode.ToString().ToLiteralFromPascalCase();

        public static string Description(this CardBackgroundOption mode)
        {
            // Values not listed return null.
            return mode switch
            {
                CardBackgroundOption.VideoOrImage => "The best learning experience",
                CardBackgroundOption.Image => "Save internet usage",
                CardBackgroundOption.Nothing => "Not recommended but up to you",
                _ => null
            };
        }

        /// <summary>
        /// Useful for node lib and services setups
        /// </summary>
        public static string ReadEmbeddedFile(this string file) => Assembly.GetExecutingAssembly().LoadFile(file);

        /// <summary>
        /// This is a very fast method by not using or allocation of enumerators.
        /// Note that, it is a deferred execution function
        /// </summary>
        public static IEnumerable<IEnumerable<T>> FastChop<T>(this IEnumerable<T> @this, int chopSize)
        {
            // Null input, or a chop size of zero or less, yields one empty chunk rather than none.
            if (@this is null || chopSize <= 0)
            {
                yield return Array.Empty<T>();
                yield break;
            }

            // An array input is read in place, and any other sequence is copied once. Example: 5
            // items with size 2 give chunks of 2, 2 and 1 items, each a new array.
            var array = @this as T[] ?? @this.ToArray();
            var arrayLength = array.Length;

            for (int i = 0; i < arrayLength; i += chopSize)
            {
                var currentChopSize = Math.Min(chopSize, arrayLength - i);
                var concreteArray = new T[currentChopSize];
                Array.Copy(array, i, concreteArray, 0, currentChopSize);
                yield return concreteArray;
            }
        }

        /// <summary>
        /// The input is trimmed and zero-width spaces are removed before Json.NET reads it.
        /// </summary>
        public static T DeserializeJson<T>(this string @this)
            => JsonConvert.DeserializeObject<T>(@this.TrimOrEmpty().Remove(Words.ZeroWidthSpace));

        /// <summary>
        /// Runs the string version once the task completes.
        /// </summary>
        public static Task<T> DeserializeJson<T>(this Task<string> @this) => @this.Get(x => x.DeserializeJson<T>());

        public static string DetectYear(this string date)
        {
            // Splits on commas, slashes, backslashes and spaces, keeps the parts that parse as
            // integers and returns the largest as text, so "3 1999" yields "1999".
            return date.OrEmpty().Split(',', '/', '\\', ' ')
                 .Trim()
                 .Select(x => x.TryParseAs<int>())
                 .ExceptNull()
                 .MaxOrNull(x => x)
                 .ToString();
        }

        public static bool IsValidAge(this string yearText)
        {
            // Text that does not parse gives 0 and so returns false. Valid years are after 1940
            // and before the current year minus 2.
            var year = yearText.TryParseAs<int>().GetValueOrDefault();
            if (year <= 1940) return false;
            return year < (DateTime.Now.Year - 2);
        }
        public static bool DoesMatchAgeGroup(this User user, string birthYear)
        {
            // An unparseable birth year makes age null; every comparison then fails and the method
            // returns true.
            var age = DateTime.Now.Year - birthYear.FastToIntOrNull();
            // The boundaries overlap: age 18 fits both Adult and Teenager, and age 12 fits both
            // Teenager and Child. Any other AgeGroup always matches.
            switch (user.AgeGroup)
            {
                case "Adult": if (age < 18) return false; break;
                case "Teenager": if (age < 12 || age > 18) return false; break;
                case "Child": if (age > 12) return false; break;
            }
            return true;
        }

        internal static HashSet<T> ToHashSet<T>(IEnumerable<T> @this) => new HashSet<T>(@this);

        public static string[] Split(this string input, string by) => input.Split(new[] { by }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Example: "a _ b" becomes "a---b" after the replacements, then hyphen runs collapse to
        /// "a-b" before lower-casing. Characters other than letters, digits and hyphens are
        /// removed.
        /// </summary>
        public static string ToNameUrlKey(this string name)
            => name.OrEmpty().Replace("_", "-").Replace(" ", "-").Replace("_", "-")
            .Where(x => x.IsLetterOrDigit() || x == '-').ToString("").KeepReplacing("--", "-").ToLower();

        /// <summary>
        /// Empties the queue by dequeuing until nothing is left.
        /// </summary>
        internal static void Clear<T>(this ConcurrentQueue<T> queue) where T : class { while (queue.TryDequeue(out var _)) ; }

        /// <summary>
        /// Returns the last count items in their original order by reversing the sequence twice.
        /// </summary>
        internal static IEnumerable<TSource> TakeLast<TSource>(IEnumerable<TSource> source, int count) => source.Reverse().Take(count).Reverse();

        /// <summary>
        /// Allows you to manipulate an object then return it. 
        /// If entity is null, action wont be called and null is returned.   
        /// </summary>
        internal static T Set<T>(this T entity, Action<T> action)
        {
            if (entity is null) return entity;
            action(entity);
            return entity;
        }
    }
}
