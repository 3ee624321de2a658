/*
 * Holds an asset's id and pixel size, parsed from comma-separated lines into image or video
 * records.
 */
using Olive;
using System;

namespace Domain
{
    public abstract class VerifiedAssetInfo
    {
        public string Id { get; protected set; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }

        /// <summary>
        /// Height over width, so 640 wide by 480 high gives 0.75; a Width of 0 gives infinity, or
        /// NaN when Height is also 0.
        /// </summary>
        public float AspectRatio => (float)Height / Width;
    }

    public class VerifiedImageInfo : VerifiedAssetInfo
    {
        public static VerifiedImageInfo Parse(string line)
        {
            // For "img1,640,480" this gives Id img1, Width 640, Height 480; fields after the third
            // are ignored, and any exception, such as a line with fewer than three fields, returns
            // null.
            try
            {
                var c = line.Split(',');
                return new VerifiedImageInfo
                {
                    Id = c[0],
                    Width = c[1].FastToInt(),
                    Height = c[2].FastToInt()
                };
            }
            catch
            {
                return null;
            }
        }
    }

    public class VerifiedVideoInfo : VerifiedAssetInfo
    {
        public static VerifiedVideoInfo Parse(string line)
        {
            // Reads the same three-field layout as the image record.
            try
            {
                var c = line.Split(',');
                return new VerifiedVideoInfo
                {
                    Id = c[0],
                    Width = c[1].FastToInt(),
                    Height = c[2].FastToInt()
                };
            }
            catch
            {
                return null;
            }
        }
    }
}
