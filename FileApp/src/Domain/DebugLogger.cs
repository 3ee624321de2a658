/*
 * Collects step names stamped with the time to the millisecond in a static list, and returns them
 * joined by " @ ".
 */
using Olive;
using System.Collections.Generic;

namespace Domain
{
    public class DebugLogger
    {
        static readonly List<string> Steps = new();

        public static void Log(string step)
        {
            var date = LocalTime.Now;
            Steps.Add($"{step} {date:HH:mm:ss:fff}");
        }

        public static string GetLogs()
        {
            return Steps.ToString(" @ ");
        }
    }
}
