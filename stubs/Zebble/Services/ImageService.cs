// Stand-in for Zebble's ImageService: reads the pixel size of image files and resizes them (with SkiaSharp).
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Zebble.Services
{
    public static class ImageService
    {
        /// <summary>The folder (under Device.IO.Cache) where images are kept once loaded.</summary>
        public static DirectoryInfo MemoryCache { get; private set; }

        public static void MemoryCacheFolder(string folderName)
        {
            MemoryCache = new DirectoryInfo(Path.Combine(Device.IO.Cache.FullName, folderName));
            MemoryCache.Create();
        }

        /// <summary>The width and height of the image in pixels (empty when it is no image).</summary>
        public static Size GetPixelSize(FileInfo file)
        {
            using var codec = file?.Exists == true ? SKCodec.Create(file.FullName) : null;
            return codec is null ? new Size(0, 0) : new Size(codec.Info.Width, codec.Info.Height);
        }

        /// <summary>Writes the image resized to the given pixel size into the target file (JPEG or PNG by its extension).</summary>
        public static Task Resize(FileInfo source, FileInfo target, Size size, int quality = 80)
        {
            using var original = SKBitmap.Decode(source.FullName) ?? throw new InvalidOperationException("Not an image: " + source.Name);
            var info = new SKImageInfo(Math.Max(1, (int)size.Width), Math.Max(1, (int)size.Height));
            using var resized = original.Resize(info, new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear));
            using var image = SKImage.FromBitmap(resized);
            var format = target.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase) ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg;
            using var data = image.Encode(format, quality);
            target.Directory?.Create();
            using (var stream = File.Create(target.FullName)) data.SaveTo(stream);
            target.Refresh();
            return Task.CompletedTask;
        }
    }
}
