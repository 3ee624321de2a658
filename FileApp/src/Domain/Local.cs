/*
 * Gives the cache directory: the device cache, except on Windows, where a local Cache folder is
 * created when missing.
 */
using System.IO;
using Zebble;

namespace Domain
{
    public static class Local
    {
        public static DirectoryInfo Cache => Device.OS.Platform != DevicePlatform.Windows
            ? Device.IO.Cache
            : Device.IO.Directory("Cache").EnsureExists();
    }
}
