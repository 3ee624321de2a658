// Stand-in for Olive's Log: loggers for a type or an object (written to the standard error), and
// the short ILogger methods the app calls (Error, Warning, Debug).
using System;
using Microsoft.Extensions.Logging;

namespace Olive
{
    public static class Log
    {
        public static ILogger For(Type type) => new TextLogger(type?.FullName ?? "App");

        public static ILogger For<T>() => For(typeof(T));

        public static ILogger For(object owner) => owner as Type is Type type ? For(type) : For(owner?.GetType());

        // The short static forms some files call, written to the app's general log.
        public static void Error(Exception error, string message = null) => For(typeof(Log)).Error(error, message);

        public static void Error(string message) => For(typeof(Log)).Error(message);

        public static void Message(string message) => For(typeof(Log)).LogInformation(message);

        sealed class TextLogger(string category) : ILogger
        {
            public IDisposable BeginScope<TState>(TState state) where TState : notnull => null;

            public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                if (!IsEnabled(logLevel)) return;
                var message = formatter?.Invoke(state, exception) ?? state?.ToString();
                if (exception != null) message = message.WithSuffix(Environment.NewLine) + exception.ToFullMessage();
                lock (Console.Error) Console.Error.WriteLine($"[{logLevel}] {category}: {message}");
            }
        }
    }

    public static class LogExtensions
    {
        public static void Error(this ILogger logger, Exception error, string message = null) => logger.LogError(error, message ?? error?.Message);

        public static void Error(this ILogger logger, string message) => logger.LogError(message);

        public static void Warning(this ILogger logger, string message) => logger.LogWarning(message);

        public static void Debug(this ILogger logger, string message) => logger.LogDebug(message);
    }
}
