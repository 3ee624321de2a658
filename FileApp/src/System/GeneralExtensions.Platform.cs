using Zebble;

namespace System
{
    partial class GeneralExtensions
    {
        /// <summary>
        /// Returns the text on Android and an empty string on other platforms.
        /// </summary>
        public static string IfAndroid(string text) => Device.OS.Platform == DevicePlatform.Android ? text : string.Empty;
    }
}
