/*
 * String-to-number helpers that build the value digit by digit as result * 10 + digit, treating
 * every character by its offset from '0', with no sign or range handling. The Fast* methods only
 * forward to the other three.
 */
using System.Runtime.CompilerServices;

namespace System
{
    /// <summary>
    /// See: http://www.rz-math.uni-wuppertal.de/rzinfo/sprachen/csharp_tipps/fastint.htm
    /// </summary>
    static class FastIntExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int ToInt(this string number)
        {
            int result = 0;
            for (int Index = 0; Index < number.Length; Index++)
            {
                // For example, "42" gives 0*10+4 = 4, then 4*10+2 = 42, and an empty string gives
                // 0.
                result = result * 10 + (number[Index] - '0');
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static short ToShort(this string number)
        {
            // The cast keeps only the low 16 bits, so "70000" gives 4464.
            return (short)ToInt(number);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int? ToIntOrNull(this string number)
        {
            // Null or empty input gives null rather than 0.
            if (number == null || number.Length == 0) return null;
            int result = 0;
            for (int Index = 0; Index < number.Length; Index++)
            {
                result = result * 10 + (number[Index] - '0');
            }
            return result;
        }

        public static int FastToInt(this string number) => ToInt(number);

        public static short FastToShort(this string number) => ToShort(number);

        public static int? FastToIntOrNull(this string number) => ToIntOrNull(number);
    }
}
