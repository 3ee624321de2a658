// Stand-in for Zebble's `Device` entry point: the files write Device.IO, Device.OS, Device.Log, ... with only
// `using Zebble;`, and `using Zebble.Device;` for the bare names. This class (in the global namespace, so every
// file finds it) leads to the same members as the Zebble.Device namespace, plus Device.Log, which stays out of
// that namespace so that it never hides Olive's Log.
using System;
using Zebble.Device;

public static class Device
{
    public abstract class IO : Zebble.Device.IO { }
    public abstract class OS : Zebble.Device.OS { }
    public abstract class App : Zebble.Device.App { }
    public abstract class Keyboard : Zebble.Device.Keyboard { }
    public abstract class Scale : Zebble.Device.Scale { }
    public abstract class Screen : Zebble.Device.Screen { }
    public abstract class Network : Zebble.Device.Network { }
    public abstract class Sharing : Zebble.Device.Sharing { }
    public abstract class Speech : Zebble.Device.Speech { }
    public abstract class Audio : Zebble.Device.Audio { }
    public abstract class Media : Zebble.Device.Media { }
    public abstract class Permissions : Zebble.Device.Permissions { }
    public abstract class LocalNotification : Zebble.Device.LocalNotification { }
    public abstract class PushNotification : Zebble.Device.PushNotification { }

    public static class Permission
    {
        public const Zebble.Device.Permission Albums = Zebble.Device.Permission.Albums;
        public const Zebble.Device.Permission Microphone = Zebble.Device.Permission.Microphone;
        public const Zebble.Device.Permission SpeechRecognizer = Zebble.Device.Permission.SpeechRecognizer;
        public const Zebble.Device.Permission LocalNotifications = Zebble.Device.Permission.LocalNotifications;
    }

    /// <summary>The device's log: written to the standard error of the process.</summary>
    public static class Log
    {
        static void Write(string kind, string text) => Console.Error.WriteLine("[" + kind + "] " + text);

        public static void Message(string text) => Write("Message", text);
        public static void Success(string text) => Write("Success", text);
        public static void Warning(string text) => Write("Warning", text);
        public static void Error(string text)
        {
            Write("Error", text);
            Zebble.ZebbleLoggerOptions.ReportError(text, null);
        }

        public static void Error(Exception error, string text = null)
        {
            Write("Error", (text == null ? "" : text + ": ") + error);
            Zebble.ZebbleLoggerOptions.ReportError(text ?? error?.Message, error);
        }
    }
}
