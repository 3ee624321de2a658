// Stand-in for Zebble's logger options: what the app does with each error logged through Zebble (Device.Log.Error).
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Zebble
{
    /// <summary>An entry of the log.</summary>
    public class ZebbleLogRecord
    {
        public LogLevel Level { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }

    public class ZebbleLoggerOptions
    {
        /// <summary>Called for each error that is logged.</summary>
        public Action<ZebbleLogRecord> OnError { get; set; }

        internal static void ReportError(string message, Exception error)
        {
            var options = UIRuntime.Services?.GetService<IOptions<ZebbleLoggerOptions>>()?.Value;
            try { options?.OnError?.Invoke(new ZebbleLogRecord { Level = LogLevel.Error, Message = message, Exception = error ?? new Exception(message) }); }
            catch { /* A failing error handler must not fail the caller. */ }
        }
    }

    public static class ExceptionRenderingExtensions
    {
        /// <summary>The error as a Java throwable with its full text, as crash reporters take it.</summary>
        public static Java.Lang.Throwable Render(this Exception error) =>
            error as Java.Lang.Throwable ?? new Java.Lang.Throwable(error?.ToString(), error);
    }
}
