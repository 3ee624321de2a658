/*
 * Keeps an in-memory, process-wide list of step names, each stamped with the local time to the
 * millisecond, and returns them joined by " @ ".
 */
using Olive;
using System;
using System.Collections.Generic;

namespace Domain
{
    public class DebugLogger
    {
        static readonly List<string> Steps = new List<string>();

        public static void Log(string step) => Steps.Add($"{step} {DateTime.Now:HH:mm:ss:fff}");

        public static string GetLogs() => Steps.ToString(" @ ");
    }
}
