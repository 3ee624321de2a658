/*
 * Gives named storage directories on the device, all built from Zebble's device IO; Cache and Flag
 * are created when missing.
 */
using System.IO;
using Olive;

namespace Domain
{
    static class StorageManager
    {
        public static DirectoryInfo BaseCache => Zebble.Device.IO.Cache;
        public static DirectoryInfo Cache => Zebble.Device.IO.Cache.GetOrCreateSubDirectory("AppCache");
        public static DirectoryInfo LocalSession => Zebble.Device.IO.Directory("/");
        public static DirectoryInfo Flag => Zebble.Device.IO.Directory("Flag").EnsureExists();
    }
}
