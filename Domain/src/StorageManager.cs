/*
 * Names the cache roots, the session cache and its AppCache and Flag subfolders, resolved on each
 * access.
 */
using Olive;
using System.IO;

namespace Domain
{
    public static class StorageManager
    {
        public static DirectoryInfo BaseCache => UserSession.Cache;
        public static DirectoryInfo Cache => BaseCache.GetOrCreateSubDirectory("AppCache");
        public static DirectoryInfo Flag => BaseCache.GetOrCreateSubDirectory("Flag");
    }
}
