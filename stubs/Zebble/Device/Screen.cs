// Stand-in for Zebble's Device.Screen: a fixed phone screen; SaveAsImage writes a placeholder image file of the view.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Zebble.Device
{
    public abstract class Screen
    {
        public class Insets
        {
            public float Top { get; set; }
            public float Bottom { get; set; }
            public float Left { get; set; }
            public float Right { get; set; }
        }

        public class StatusBarInfo
        {
            public float Height { get; set; } = 24;
            public bool IsTransparent { get; set; }
            public bool HasLightContent { get; set; }
        }

        public static float Width { get; set; } = 400;
        public static float Height { get; set; } = 800;
        public static float HardwareDensity { get; set; } = 1;
        public static Insets SafeAreaInsets { get; } = new();
        public static StatusBarInfo StatusBar { get; } = new();

        /// <summary>Writes an image file standing for what the view shows (its type and text), and returns it.</summary>
        public static Task<FileInfo> SaveAsImage(View view)
        {
            var file = IO.CreateTempFile("png", inCache: true);
            System.IO.File.WriteAllText(file.FullName, view?.GetType().Name + " " + view?.ToString());
            Requests.Record("SaveAsImage " + view?.GetType().Name);
            return Task.FromResult(file);
        }
    }
}
