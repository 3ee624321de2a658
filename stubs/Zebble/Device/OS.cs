// Stand-in for Zebble's Device.OS, App, Keyboard, Screen and Scale: fixed answers of an Android phone; requests are recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Zebble.Device
{
    /// <summary>What the app asked of the device stand-ins (browser, rating, alerts, sharing, speech...), newest last.</summary>
    public static class Requests
    {
        static readonly List<string> items = new();
        public static event Action<string> Recorded;

        public static string[] All { get { lock (items) return items.ToArray(); } }

        public static void Clear() { lock (items) items.Clear(); }

        internal static Task Record(string what)
        {
            lock (items) items.Add(what);
            Recorded?.Invoke(what);
            return Task.CompletedTask;
        }
    }

    public abstract class OS
    {
        /// <summary>
        /// Fixed answers, unlike a real device, which reports its own platform, version and model.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;
        public static string Version => "14";
        public static string HardwareModel => "Stand-in phone";

        /// <summary>
        /// These open and show nothing; each only records the request.
        /// </summary>
        public static Task OpenBrowser(string url, OnError onError = OnError.Toast) => Requests.Record("OpenBrowser " + url);
        public static Task NativeAlert(string title, string message) => Requests.Record("NativeAlert " + title + " " + message);
        public static Task LaunchAppRating(OnError onError = OnError.Toast) => Requests.Record("LaunchAppRating");
        public static Task OpenSettings(string section, OnError onError = OnError.Toast) => Requests.Record("OpenSettings " + section);
        public static void OpenHomeScreen() => Requests.Record("OpenHomeScreen");
    }

    public abstract class App
    {
        public static event Action Started, CameToForeground, WentIntoBackground, Stopping;

        /// <summary>True while the app is in the foreground.</summary>
        public static bool IsActive { get; private set; } = true;

        /// <summary>Raised by the host as the phone would.</summary>
        public static void RaiseStarted() { IsActive = true; Started?.Invoke(); }
        /// <summary>
        /// The host calls these; no real app lifecycle raises them.
        /// </summary>
        public static void RaiseCameToForeground() { IsActive = true; CameToForeground?.Invoke(); }
        public static void RaiseWentIntoBackground() { IsActive = false; WentIntoBackground?.Invoke(); }
        public static void RaiseStopping() { IsActive = false; Stopping?.Invoke(); }
    }

    public abstract class Keyboard
    {
        public static event Action Shown, Hidden;
        public static bool IsOpen { get; private set; }

        /// <summary>
        /// Shows no keyboard: only sets IsOpen and raises Shown.
        /// </summary>
        public static void Show() { IsOpen = true; Shown?.Invoke(); }

        public static void Hide()
        {
            if (!IsOpen) return;
            IsOpen = false;
            Hidden?.Invoke();
        }
    }

    public abstract class Scale
    {
        /// <summary>Device pixels per view unit.</summary>
        public static float Density { get; set; } = 1;

        public static int ToDevice(float value) => (int)Math.Round(value * Density);

        public static Size ToDevice(Size size) => new(ToDevice(size.Width), ToDevice(size.Height));

        public static Point ToDevice(Point point) => new(ToDevice(point.X), ToDevice(point.Y));
    }
}
