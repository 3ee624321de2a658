// Stand-in for Zebble's Device.IO: the app's files live in a real folder given by the DataFolder setting.
using System;
using System.IO;

namespace Zebble.Device
{
    public abstract class IO
    {
        static DirectoryInfo root;

        /// <summary>The app's own folder: the DataFolder setting, else "data" under the current directory.</summary>
        public static DirectoryInfo Root
        {
            get
            {
                if (root != null) return root;
                var path = Olive.Config.Get("DataFolder");
                if (string.IsNullOrWhiteSpace(path)) path = Path.Combine(Environment.CurrentDirectory, "data");
                var result = new DirectoryInfo(Path.GetFullPath(path));
                if (!result.Exists) result.Create();
                return root = result;
            }
        }

        /// <summary>Points Root at another folder (a test's fresh folder).</summary>
        public static void SetRoot(string path) => root = path == null ? null : new DirectoryInfo(path);

        /// <summary>Tells apart the cached files of different versions of the app.</summary>
        public static string FilesVersion { get; set; } = "v1";

        public static DirectoryInfo Cache => Directory(Path.Combine("Cache", string.IsNullOrEmpty(FilesVersion) ? "v1" : FilesVersion), create: true);

        public static FileInfo File(string relativePath) => new(Zebble.IO.PathHelper.Combine(Root, relativePath));

        public static DirectoryInfo Directory(string relativePath) => Directory(relativePath, create: false);

        static DirectoryInfo Directory(string relativePath, bool create)
        {
            var result = new DirectoryInfo(Zebble.IO.PathHelper.Combine(Root, relativePath));
            if (create && !result.Exists) result.Create();
            return result;
        }

        public static FileInfo GetFile(string relativePath) => File(relativePath);

        public static FileInfo CreateTempFile(string extension, bool inCache = false)
        {
            var folder = inCache ? Cache : Directory("Temp", create: true);
            return new FileInfo(Path.Combine(folder.FullName, Guid.NewGuid() + "." + (extension ?? "").TrimStart('.')));
        }
    }
}
