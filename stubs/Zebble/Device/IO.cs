// Stand-in for Zebble's Device.IO: the app's files live in a real folder given by the DataFolder setting.
using System;
using System.IO;
using System.Linq;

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

        /// <summary>The file in the app's folder; a file that is only bundled with the app (copied to the
        /// output folder, under Resources/ or not) is read from there.</summary>
        public static FileInfo File(string relativePath)
        {
            var result = new FileInfo(Zebble.IO.PathHelper.Combine(Root, relativePath));
            if (result.Exists) return result;
            var bundled = new[] { "Resources", "" }.Select(x => new FileInfo(Path.Combine(AppContext.BaseDirectory, x, Zebble.IO.PathHelper.Normalize(relativePath))))
                .FirstOrDefault(x => x.Exists);
            return bundled ?? result;
        }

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

namespace Zebble
{
    public static class BundledFileExtensions
    {
        /// <summary>The text of the app's file at this relative path (e.g. "html/page.html").</summary>
        public static string GetFile(this string relativePath) => System.IO.File.ReadAllText(Device.IO.File(relativePath).FullName);
    }
}
