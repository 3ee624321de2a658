/*
 * Collects log lines and named timings in static, process-wide storage, but only while the current
 * session passes IsOfficialDomain; TimeStart and TimeEnd pair up by id and write the elapsed time
 * into the log that ShowLogs returns.
 */
using Domain;
using Olive;
using System;
using System.Collections.Generic;

namespace VM.Pages
{
    internal class SolveRioDiagnostics
    {
        static List<string> Logs = new();
        static Dictionary<string, DateTime> Times = new();
        public static void LogTimeMessage(string messages) => LogMessage($"{DateTime.Now:HH:mm:ss} \t " + messages);

        public static void LogMessage(string messages)
        {
            if (!UserSession.Current.IsOfficialDomain()) return;
            Logs.Add(messages);
        }

        public static string ShowLogs() => Logs.ToString("\n\n");

        public static void TimeStart(string id)
        {
            if (!UserSession.Current.IsOfficialDomain()) return;
            // A second start for an id that is still open logs "Duplicated" and keeps the first
            // start time.
            if (Times.ContainsKey(id))
            {
                LogMessage(id + " : Duplicated");
                return;
            }
            Times.Add(id, DateTime.Now);
        }
        public static void TimeEnd(string id)
        {
            if (!UserSession.Current.IsOfficialDomain()) return;
            var start = Times.GetOrDefault(id);
            // An id that was never started yields the default DateTime, so the call ends silently.
            if (start == default(DateTime)) return;
            Times.Remove(id);
            // Elapsed seconds are written to two decimals, e.g. 1.234 s logs "id : 1.23".
            LogMessage(id + " : " + (DateTime.Now - start).TotalSeconds.ToString("0.00"));
        }
    }
}
