// Stand-in for Zebble's device enums: platform, connection type, error handling of device calls, permissions.
namespace Zebble
{
    public enum DevicePlatform { Android, IOS, Windows, Web, iOS = IOS }

    public enum DeviceConnectionType { Other, Wifi, Wired, Cellular, Bluetooth }

    /// <summary>What a call does with an error: ignore it, toast it, alert it or throw it.</summary>
    public enum OnError { Ignore, Toast, Alert, Throw }

    public enum NetworkRequestPriority { Low, Normal, High }
}

namespace Zebble.Device
{
    public enum Permission
    {
        Albums, Camera, Microphone, SpeechRecognizer, LocalNotification, Notification, NotificationPost, ReadExternalStorage,
        SpeechRecognition = SpeechRecognizer, LocalNotifications = LocalNotification
    }

    public enum PermissionResult { Granted, Denied, Unknown }
}
