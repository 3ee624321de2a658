// Stand-in for Zebble's IO helpers (namespace Zebble.IO): turns the app's relative paths ("Images/x.png",
// "state\\x.txt", "/Html/y.html") into paths under a folder of this machine.
using System.IO;

namespace Zebble.IO
{
    public static class PathHelper
    {
        /// <summary>The relative path with this machine's separators and no leading separator.</summary>
        public static string Normalize(string relativePath) =>
            (relativePath ?? "").Replace('\\', '/').TrimStart('/').Replace('/', Path.DirectorySeparatorChar);

        public static string Combine(DirectoryInfo folder, string relativePath) => Path.Combine(folder.FullName, Normalize(relativePath));
    }
}
