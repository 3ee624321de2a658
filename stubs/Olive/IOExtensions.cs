// Stand-in for Olive's extension methods on files, folders, bytes and downloads (OliveExtensions).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace Olive
{
    public static partial class OliveExtensions
    {
        public static FileInfo AsFile(this string path) => new(path);

        public static DirectoryInfo AsDirectory(this string path) => new(path);

        public static DirectoryInfo EnsureExists(this DirectoryInfo folder)
        {
            if (!Directory.Exists(folder.FullName)) folder.Create();
            return folder;
        }

        public static FileInfo GetFile(this DirectoryInfo folder, string name) => new(Path.Combine(folder.FullName, name));

        public static DirectoryInfo GetOrCreateSubDirectory(this DirectoryInfo folder, string name)
            => new DirectoryInfo(Path.Combine(folder.FullName, name)).EnsureExists();

        /// <summary>The full paths of the folder's files (and of its subfolders' where includeSubDirectories).</summary>
        public static string[] GetFiles(this DirectoryInfo folder, bool includeSubDirectories)
            => Directory.Exists(folder.FullName)
                ? Directory.GetFiles(folder.FullName, "*", includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                : Array.Empty<string>();

        public static string NameWithoutExtension(this FileInfo file) => Path.GetFileNameWithoutExtension(file.Name);

        public static bool Exists(this FileInfo file) => file != null && File.Exists(file.FullName);

        public static Task<bool> ExistsAsync(this FileInfo file) => Task.FromResult(file.Exists());

        public static void DeleteIfExists(this FileInfo file)
        {
            if (File.Exists(file.FullName)) file.Delete();
        }

        public static Task DeleteAsync(this FileInfo file)
        {
            file.DeleteIfExists();
            return Task.CompletedTask;
        }

        /// <summary>Deletes the folder (with all in it where recursive); harshly: no error where it is already gone.</summary>
        public static Task DeleteAsync(this DirectoryInfo folder, bool recursive, bool harshly = false)
        {
            if (Directory.Exists(folder.FullName) || !harshly) folder.Delete(recursive);
            return Task.CompletedTask;
        }

        public static string ReadAllText(this FileInfo file) => File.ReadAllText(file.FullName);

        public static Task<string> ReadAllTextAsync(this FileInfo file) => File.ReadAllTextAsync(file.FullName);

        public static byte[] ReadAllBytes(this FileInfo file) => File.ReadAllBytes(file.FullName);

        public static Task<byte[]> ReadAllBytesAsync(this FileInfo file) => File.ReadAllBytesAsync(file.FullName);

        static void EnsureFolder(FileInfo file) => file.Directory?.EnsureExists();

        public static void WriteAllText(this FileInfo file, string text)
        {
            EnsureFolder(file);
            File.WriteAllText(file.FullName, text);
        }

        public static Task WriteAllTextAsync(this FileInfo file, string text)
        {
            EnsureFolder(file);
            return File.WriteAllTextAsync(file.FullName, text);
        }

        public static void WriteAllBytes(this FileInfo file, byte[] data)
        {
            EnsureFolder(file);
            File.WriteAllBytes(file.FullName, data);
        }

        public static string PathCombine(this DirectoryInfo folder, string relativePath) => Path.Combine(folder.FullName, relativePath);

        public static Task WriteAllBytesAsync(this FileInfo file, byte[] data)
        {
            EnsureFolder(file);
            return File.WriteAllBytesAsync(file.FullName, data);
        }

        public static void AppendLine(this FileInfo file, string line)
        {
            EnsureFolder(file);
            File.AppendAllText(file.FullName, line + Environment.NewLine);
        }

        public static byte[] GZip(this byte[] data)
        {
            using var output = new MemoryStream();
            using (var zip = new GZipStream(output, CompressionLevel.Optimal)) zip.Write(data, 0, data.Length);
            return output.ToArray();
        }

        public static byte[] UnGZip(this byte[] data)
        {
            using var zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
            using var output = new MemoryStream();
            zip.CopyTo(output);
            return output.ToArray();
        }

        public static byte[] GZip(this string text) => text.ToBytes(Encoding.UTF8).GZip();

        public static string ToString(this byte[] data, Encoding encoding) => encoding.GetString(data);

        public static string ToBase64String(this byte[] data) => Convert.ToBase64String(data);

        public static Stream AsStream(this byte[] data) => new MemoryStream(data);

        public static string ReadEmbeddedTextFile(this Assembly assembly, string resourceName, Encoding encoding = null)
        {
            var name = assembly.GetManifestResourceNames().FirstOrDefault(x => x == resourceName || x.EndsWith("." + resourceName) || x.EndsWith(resourceName))
                ?? throw new FileNotFoundException($"No embedded resource named {resourceName} in {assembly.GetName().Name}.");
            using var reader = new StreamReader(assembly.GetManifestResourceStream(name), encoding ?? Encoding.UTF8);
            return reader.ReadToEnd();
        }

        static readonly HttpClient Http = new();

        /// <summary>The bytes at the address.</summary>
        public static async Task<byte[]> DownloadData(this Uri url, int timeoutSeconds = 100)
        {
            using var cancel = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds));
            return await Http.GetByteArrayAsync(url, cancel.Token);
        }

        /// <summary>The text at the address.</summary>
        public static async Task<string> Download(this Uri url, int timeoutSeconds = 100)
        {
            using var cancel = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds));
            return await Http.GetStringAsync(url, cancel.Token);
        }
    }
}
